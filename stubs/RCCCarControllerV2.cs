// Stand-in for the car controller of a vehicle-physics package that no registry serves. There is no
// physics here: the host sets the speed (km/h) that SpeedMeter reads.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public float speed;
}
