using UnityEngine;
using UnityEngine.InputSystem;

namespace CementLib.Core
{
    /// <summary>
    /// The class containing all helpful functions for Cement development.
    /// </summary>
    public class Main
    {
        /// <summary>
        /// Add an interactable to an object.
        /// </summary>
        /// <param name="objectInteractable">GameObject to add the InteractableObject to.</param>
        /// <param name="damageType">Damage mode, defaults to having some effect on enemies.</param>
        /// <param name="grip">Grab mode, defaults to NormalGrab.</param>
        /// <param name="objectAimPriority">Add if wanting to adjust priority for this object. Defaults to priority 3</param>
        /// <returns>The generated component</returns>
        public InteractableObject AddInteractable(GameObject objectInteractable, InteractableObject.Damage damageType = InteractableObject.Damage.EnemyDamage, InteractableObject.Grab grip = InteractableObject.Grab.NormalGrab, InteractableObject.Priority objectAimPriority = InteractableObject.Priority.Priority3)
        {
            // Each call adds another component. Calling it twice on one object leaves two
            // InteractableObject components, each with its own settings.
            InteractableObject interObject = objectInteractable.AddComponent<InteractableObject>();

            interObject.damageModifier = damageType;
            interObject.grabModifier = grip;
            interObject.priorityModifier = objectAimPriority;
            return interObject;
        }

        /// <summary>
        /// Gets the cursor position in world, based on the current mouse position.
        /// </summary>
        /// <param name="offset">Any offsets</param>
        /// <returns>The world position the cursor is located at, plus any offsets.</returns>
        public Vector3 GetCursorPosition(Vector3 offset)
        {
            Vector3 worldPosition = Vector3.zero;
            var mouseInput = Mouse.current;

            // Mouse.current is null when no mouse is connected, so the cursor cannot be read.
            if (mouseInput != null)
            {
                // Get screen position of mouse cursor
                var screenPosition = mouseInput.position.ReadValue();
                // The ray has no length limit and takes the first collider hit, so a near trigger
                // or an invisible collider can win over the visible surface.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(screenPosition.x, screenPosition.y, 0f)), out RaycastHit hit))
                {
                    worldPosition = hit.point;
                }
            }

            // With no mouse device or no collider under the cursor, the result falls back to the
            // world origin plus the offset. For example, an offset of Vector3.up * 2 then gives
            // (0, 2, 0), not a point near the view.
            return worldPosition + offset;
        }

        /// <summary>
        /// Utility function for adding an interpolated Rigidbody.
        /// </summary>
        /// <param name="rigidbodyObject">Game object to add the Rigidbody to</param>
        /// <param name="mass">Mass of the object, defaults to one</param>
        /// <param name="drag">Drag of the object, defaults to one</param>
        /// <param name="angulardrag">Rotational drag of the object, defaults to zero</param>
        /// <returns>The generated Rigidbody</returns>
        public Rigidbody AddInterpolatedRigidbody(GameObject rigidbodyObject, float mass = 1f, float drag = 1f, float angulardrag = 0f)
        {
            Rigidbody rigidbodyInstance = rigidbodyObject.AddComponent<Rigidbody>();
            // Interpolation smooths the rendered pose between physics steps. It changes only how
            // the body looks, not how it moves in the simulation.
            rigidbodyInstance.interpolation = RigidbodyInterpolation.Interpolate;
            rigidbodyInstance.mass = mass;
            rigidbodyInstance.drag = drag;
            rigidbodyInstance.angularDrag = angulardrag;
            return rigidbodyInstance;
        }
    }
}
