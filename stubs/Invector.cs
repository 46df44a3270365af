// Stands in for the character and joystick asset: the static flags that the character and the
// joystick set.
namespace Invector
{
    public class vCharacter
    {
        public static bool checkPublicHealth;
    }
}

public class InvectorJoystick
{
    public static bool playWalkingSoundCheck;
}
