// A plain stand-in for the Planetaria library.
using UnityEngine;

namespace Planetaria
{
    public class PlanetariaActuator : MonoBehaviour
    {
        public enum InputDevice { Mouse, Keyboard }

        public InputDevice input_device_type;
        public new PlanetariaGameObject gameObject => new() { internal_game_object = base.gameObject };
    }

    public class PlanetariaGameObject
    {
        public GameObject internal_game_object;
    }

    public class PlanetariaRigidbody : MonoBehaviour
    {
        public Vector2 relative_velocity;
    }

    public static class Bearing
    {
        public static Vector3 attractor(Vector3 position, Vector3 target) => (target - Vector3.Dot(target, position) * position).normalized;
    }
}
