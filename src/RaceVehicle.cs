/// <summary>
/// A racer's vehicle as the result screen sees it: whether the player drives it.
/// </summary>
public class RaceVehicle
{
    public bool isHero;
}
