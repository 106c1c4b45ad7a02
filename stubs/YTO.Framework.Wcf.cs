// Stand-in for the YTO framework's WCF fault detail (not served by any registry here).
namespace YTO.Framework.Wcf
{
    public class WcfServiceFault
    {
    }
}
