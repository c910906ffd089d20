/// <summary>
/// Sets a static handle to itself, then runs ObjectPooler's own Awake.
/// </summary>
public class WrongAnswerObjectPooler : ObjectPooler
{
    public static WrongAnswerObjectPooler instance;

    protected override void Awake()
    {
        instance = this;
        base.Awake();
    }
}
