/*
 * Declares an empty class that has no members or behaviour.
 */
namespace IMSsjcClient
{
    public class UCWkssjckzcsqk_V_Test
    {
    }
}
