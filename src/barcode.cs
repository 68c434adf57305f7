using UnityEngine;

/// <summary>
/// The kind of a grabbable body ("pointtag"). numbertype 2 marks a bar whose parent spins: the
/// parent carries the ConstantForce that stickmanbotcontroller drives while the bar is held.
/// </summary>
public class barcode : MonoBehaviour {

public int numbertype;

}
