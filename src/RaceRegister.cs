/// <summary>
/// One racer's entry in a race: its vehicle, name, time in seconds, score and whether it finished.
/// </summary>
public class RaceRegister
{
    public RaceVehicle vehicle;
    public string name;
    public float time;
    public int score;
    public bool isFinished;
}
