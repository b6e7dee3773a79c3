/*
 * Checks Main's helpers in the stub world, where each test starts with a camera ten units above
 * the ground plane and a new mouse: AddInteractable must add a separate component per call,
 * GetCursorPosition must project the mouse onto the ground and add an offset or fall back to the
 * offset, and AddInterpolatedRigidbody must apply given or default settings.
 */
using CementLib.Core;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;
using static InteractableObject;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainTests
{
    readonly Main main = new Main();

    public MainTests()
    {
        Camera.main = new GameObject("camera").AddComponent<Camera>();
        Camera.main.transform.position = Vector3.up * 10;
        Mouse.current = new Mouse();
    }

    [Fact]
    public void AddInteractableAddsANewComponentEachCall()
    {
        var go = new GameObject("thing");
        InteractableObject first = main.AddInteractable(go);
        InteractableObject second = main.AddInteractable(go, (Damage)1, (Grab)2, (Priority)4);

        Assert.NotSame(first, second);
        Assert.Same(go, second.gameObject);
        Assert.Equal((Damage.EnemyDamage, Grab.NormalGrab, Priority.Priority3),
            (first.damageModifier, first.grabModifier, first.priorityModifier));
        Assert.Equal(((Damage)1, (Grab)2, (Priority)4),
            (second.damageModifier, second.grabModifier, second.priorityModifier));
    }

    [Fact]
    public void GetCursorPositionGivesTheGroundUnderTheMousePlusTheOffset()
    {
        Mouse.current.position.value = new Vector2(3, -4);

        // Camera at (0, 10, 0) and mouse (3, -4) give a downward ray from (3, 10, -4) that meets y
        // = 0 at (3, 0, -4); adding the offset (0, 2, 0) makes (3, 2, -4).
        Assert.Equal(new Vector3(3, 2, -4), main.GetCursorPosition(Vector3.up * 2));
    }

    [Fact]
    public void GetCursorPositionFallsBackToTheOffsetWithNoMouseOrNoHit()
    {
        // From y = -1 the downward ray's distance to the ground is -1, so the stub raycast reports
        // no hit.
        Camera.main.transform.position = Vector3.up * -1;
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
