/*
 * Holds a reference to a car user-control component; its Start, Update and Main methods have empty
 * bodies.
 */
using UnityEngine;

[System.SerializableAttribute]
public class HUD_SteerWheelJS : MonoBehaviour {
        public UnityStandardAssets.Vehicles.Car.CarUserControl carControl;
        public virtual void Start() {
        }
        public virtual void Update() {
        }
        public virtual void Main() {
        }
}
