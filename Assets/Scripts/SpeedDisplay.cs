using UnityEngine;

[System.SerializableAttribute]
public class SpeedDisplay : MonoBehaviour {
    public pro_bike5 bike;   // motorcycle object
    public float rpm;          // current rpm
    public float maxRPM;       // maximum rpm value (displayed at the end)
    public float speed;        // speed
    public GameObject pointer; // rpm pointer object
    public UnityEngine.UI.Text speedLabel;
    public float angle;
    public GearBox gearBox;
    public virtual void Start() {
    }
    public virtual void Update() {
        rpm = bike.GetEngineRPM() / 1000 * 1.3f;
        // The negated test also caps a NaN reading to maxRPM.
        if(!(rpm <= maxRPM)) {
            rpm = maxRPM;
        }
        speed = bike.GetSpeed();
        // Speeds of 1 or less, and NaN, show as 0.
        if(!(speed > 1)) {
            speed = 0;
        }
        speedLabel.text = string.Format("{0:0.}", speed);
        // calculate the angle (180 degrees span the whole rpm range)
        angle = 90 - (rpm / maxRPM) * 90 * 2;
        // Example: rpm 0 gives 90 degrees, half of maxRPM gives 0, maxRPM gives -90.
        pointer.transform.localRotation = Quaternion.Euler(0, 0, angle);
    }
    public virtual void Main() {
    }
}
