using UnityEngine;

namespace TheWorldIsRound
{
    public class SunRotation : MonoBehaviour
    {
        Transform sun;

        // Start is called before the first frame update
        void Start()
        {
            sun = transform;
        }

        void Update()
        {
            // 6° per second about local y, so one full turn every 60 seconds.
            transform.Rotate(new Vector3(0, 6 * Time.deltaTime, 0));
        }
    }

}
