/// <summary>
/// A scene as the RTB API answers it: the ad network that won it.
/// </summary>
public class CAScene
{
    public string adNetwork;
}
