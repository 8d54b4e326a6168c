/*
 * Declares an empty class with no members and no data-contract attributes.
 */
namespace DataTransfer.Surgery
{
    public class SurgeryDevice
    {
    }

}
