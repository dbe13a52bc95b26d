using UnityEngine;
using Planetaria;

namespace TheWorldIsRound
{
    public class Bird : MonoBehaviour
    {
        Transform main_character;
        Transform main_controller;
        PlanetariaRigidbody planetaria_rigidbody;

        // Start is called before the first frame update
        void Start()
        {
            main_character = transform;

            main_controller = FindObjectOfType<PlanetariaActuator>().gameObject.internal_game_object.transform;
            planetaria_rigidbody = GetComponent<PlanetariaRigidbody>();
            // Forces keyboard input on the actuator.
            FindObjectOfType<PlanetariaActuator>().input_device_type = PlanetariaActuator.InputDevice.Keyboard;
        }

        /// <summary>
        /// Caps the velocity magnitude; acceleration is per second, before distance scaling.
        /// </summary>
        float max_speed = 0.3f;
        float acceleration = 0.1f;

        /// <summary>
        /// The push is full once the two forwards are 45° or more apart and shrinks linearly below
        /// that, e.g. 22.5° gives 0.05 per second; an angle of 0 from up pushes along +y.
        /// </summary>
        void FixedUpdate()
        {
            /// compute vector pointing from bird to player:
            Vector3 full_vector = Bearing.attractor(main_character.forward, main_controller.forward);

            /// compute angle between main_character.up and this vector, using main_character.forward as direction itself
            float angle = Vector3.SignedAngle(main_character.up, full_vector, main_character.forward) * Mathf.Deg2Rad;

            /// compute angle between main_character.forward and main_controller.forward
            float angle_between = Vector3.Angle(main_character.forward, main_controller.forward) * Mathf.Deg2Rad;

            /// scale angle
            angle_between = Mathf.Clamp01(angle_between / (Mathf.PI / 4));

            /// compute direction to 2D vector and scale
            Vector2 vector = new Vector2(-Mathf.Sin(angle), Mathf.Cos(angle)) * angle_between * acceleration;
            
            /// accelerate the rigidbody
            planetaria_rigidbody.relative_velocity += vector * Time.deltaTime;

            /// clamp velocity if more than some max speed
            if (planetaria_rigidbody.relative_velocity.magnitude > max_speed)
            {
                // Rescales to length max_speed while keeping the direction.
                planetaria_rigidbody.relative_velocity = planetaria_rigidbody.relative_velocity.normalized * max_speed;
            }
        }
        
    }


}
