/*
 * Declares an enum of three call types, WEB, SDK and WCF, numbered from zero.
 */
namespace Pelreria.SmartLinkSDK 
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    public enum CallTypes {
        
        WEB,
        
        SDK,
        
        WCF,
    }
}
