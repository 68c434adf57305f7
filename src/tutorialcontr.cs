/*
 * Deactivates its own GameObject whenever tapclosetutorial is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class tutorialcontr : MonoBehaviour
{
    public void tapclosetutorial(){
        this.gameObject.SetActive(false);
    }
}
