/// <summary>
/// One hero in a recorded PVP battle.
/// </summary>
public class HeroBattleData
{
    public int id;
    public int camp;
    public float hp;
    public float attack;
    public float attackInterval;
    public float x;
    public float y;
}
