using CementLib.Core;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainTests
{
    readonly Main main = new Main();

    [Fact]
    public void AddInteractableAddsANewComponentEachCall()
    {
        var go = new GameObject("thing");
        InteractableObject first = main.AddInteractable(go);
        InteractableObject second = main.AddInteractable(go, (InteractableObject.Damage)1, (InteractableObject.Grab)2, (InteractableObject.Priority)4);

        Assert.NotSame(first, second);
        Assert.Same(go, second.gameObject);
        Assert.Equal((InteractableObject.Damage.EnemyDamage, InteractableObject.Grab.NormalGrab, InteractableObject.Priority.Priority3),
            (first.damageModifier, first.grabModifier, first.priorityModifier));
        Assert.Equal(((InteractableObject.Damage)1, (InteractableObject.Grab)2, (InteractableObject.Priority)4),
            (second.damageModifier, second.grabModifier, second.priorityModifier));
    }

    [Fact]
    public void GetCursorPositionGivesTheGroundUnderTheMousePlusTheOffset()
    {
        Camera.main = new GameObject("camera").AddComponent<Camera>();
        Camera.main.transform.position = Vector3.up * 10;
        Mouse.current = new Mouse();
        Mouse.current.position.value = new Vector2(3, -4);

        Assert.Equal(new Vector3(3, 2, -4), main.GetCursorPosition(Vector3.up * 2));
    }

    [Fact]
    public void GetCursorPositionFallsBackToTheOffsetWithNoMouseOrNoHit()
    {
        Camera.main = new GameObject("camera").AddComponent<Camera>();
        Camera.main.transform.position = Vector3.up * -1;
        Mouse.current = new Mouse();
        Mouse.current.position.value = new Vector2(3, 4);
        Assert.Equal(Vector3.up * 2, main.GetCursorPosition(Vector3.up * 2));

        Mouse.current = null;
        Assert.Equal(Vector3.up * 2, main.GetCursorPosition(Vector3.up * 2));
    }

    [Fact]
    public void AddInterpolatedRigidbodyTakesTheSettingsOrTheDefaults()
    {
        var go = new GameObject("body");
        Rigidbody given = main.AddInterpolatedRigidbody(go, 5, 0.5f, 2);
        Rigidbody defaults = main.AddInterpolatedRigidbody(go);

        Assert.Equal((RigidbodyInterpolation.Interpolate, 5f, 0.5f, 2f), (given.interpolation, given.mass, given.drag, given.angularDrag));
        Assert.Equal((RigidbodyInterpolation.Interpolate, 1f, 1f, 0f), (defaults.interpolation, defaults.mass, defaults.drag, defaults.angularDrag));
    }
}
