/*
 * Pairs a global interlock index with its name. GlobalInterlocks lists such pairs, either built
 * from a SmartLinkDataTable or starting empty.
 */
namespace Pelreria.SmartLinkSDK
{
    public class GlobalInterlock
    {
        public int GlobalInterlockIndex { get; set; }
        public string GlobalInterlockName { get; set; }
    }

    public class GlobalInterlocks : ListComponent<GlobalInterlock>
    {
        public GlobalInterlocks() : base() { }

        public GlobalInterlocks(SmartLinkDataTable table) : base(table) { }
    }   
}
