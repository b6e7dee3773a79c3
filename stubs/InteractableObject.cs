// Stand-in for the game's own InteractableObject component: its settings, with the enum members
// that CementLib names, and no behaviour.
public class InteractableObject : UnityEngine.MonoBehaviour
{
    public enum Damage { EnemyDamage }
    public enum Grab { NormalGrab }
    public enum Priority { Priority3 }

    public Damage damageModifier;
    public Grab grabModifier;
    public Priority priorityModifier;
}
