/*
 * Abstract base for full-size screens. The constructor runs Init and then CreateAndAddChildren, so
 * a subclass must create its collections in Init, because its own constructor body runs only
 * afterwards. While on stage, the screen's HandleUpdate and HandleResize are hooked to Futile's
 * update and resize signals.
 */
using UnityEngine;

public abstract class BaseScreen : SizedFContainer
{
    public abstract void Init();
    public abstract void CreateAndAddChildren();

    public BaseScreen()
    {
        Init();
        CreateAndAddChildren();
    }

    public virtual void Refresh()
    {}

    public override float GetWidth()
    {
        return UIConstants.WIDTH;
    }

    public override float GetHeight()
    {
        return UIConstants.HEIGHT;
    }

    public override void HandleAddedToStage()
    {
        Futile.instance.SignalUpdate += HandleUpdate;
        Futile.screen.SignalResize += HandleResize;

        base.HandleAddedToStage();
    }

    public override void HandleRemovedFromStage()
    {
        Futile.instance.SignalUpdate -= HandleUpdate;
        Futile.screen.SignalResize -= HandleResize;

        base.HandleRemovedFromStage();
    }

    public virtual void Start()
    {
        // Start triggers one resize pass so layout is applied before the first screen change
        // event.
        HandleResize(false);
    }

    public virtual void Stop()
    {}

    public virtual void HandleResize(bool wasOrientationChange)
    {
        UndeadInvasionBehaviour.INSTANCE.HandleResize();
    }
	
    public virtual void HandleUpdate()
    {}

}
