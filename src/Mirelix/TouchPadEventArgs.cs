/*
 * The arguments of one touch that the touch pad passes to an ICustomMessageTarget.
 */
namespace Mirelix
{
    public class TouchPadEventArgs
    {
    }
}
