/// <summary>
/// Moves from upward by speed × deltaTime, capped at to; for example, from 2 with speed 4 and
/// deltaTime 0.5 gives 4, which is capped to 3 when to is 3.
/// </summary>
public class QMUIEffect
{
    public QMUIEffect()
    {
    }

    public static float MyLerp(float from, float to, float deltaTime, float speed)
    {
        from = from + speed * deltaTime;
        if (from > to)
        {
            from = to;
        }

        return from;
    }
}
