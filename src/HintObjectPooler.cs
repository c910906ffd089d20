/// <summary>
/// A pool kept in a static field, set before the base Awake fills it.
/// </summary>
public class HintObjectPooler : ObjectPooler
{
    public static HintObjectPooler instance;

    protected override void Awake()
    {
        instance = this;
        base.Awake();
    }
}
