/*
 * Turns a SmartLinkDataRow into a new T, created by its parameterless constructor and filled by
 * ObjectBuilder.
 */
using Pelreria.SmartLinkSDK;
using System;

public static class Extensions
{
    public static T ToComponent<T>(this SmartLinkDataRow dataRow)
    {
        var type = typeof(T);
        var item = (T)Activator.CreateInstance(type);
        ObjectBuilder.BuildObjectFromSmartLink(dataRow, (IBuildableComponent)item, null, null);

        return item;
    }
}
