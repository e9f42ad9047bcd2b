// Stand-in for the com.specidev proxy library, which no package registry serves: deserializes
// JSON into an interface, through a Castle DynamicProxy whose properties live in a dictionary.
using Castle.DynamicProxy;
using Newtonsoft.Json.Linq;

namespace com.specidev.lib.proxy;

public static class ProxyHelper
{
    static readonly ProxyGenerator Generator = new();

    /// <summary>
    /// Fills each property of T and of the interfaces it inherits from the JSON object, converted
    /// by Newtonsoft to its declared type; an absent property reads as its type's default.
    /// </summary>
    public static T JsonDeserializeAsInterfaceProxy<T>(string json)
    {
        var jsonObject = JObject.Parse(json);
        var interceptor = new PropertyStoreInterceptor();
        foreach (var property in typeof(T).GetInterfaces().Append(typeof(T)).SelectMany(t => t.GetProperties()))
        {
            var token = jsonObject.GetValue(property.Name, StringComparison.OrdinalIgnoreCase);
            if (token != null)
            {
                interceptor.Values[property.Name] = token.ToObject(property.PropertyType);
            }
        }
        return (T)Generator.CreateInterfaceProxyWithoutTarget(typeof(T), interceptor);
    }

    class PropertyStoreInterceptor : IInterceptor
    {
        public Dictionary<string, object> Values { get; } = new();

        public void Intercept(IInvocation invocation)
        {
            // Property accessors are named get_X and set_X: both prefixes are four characters.
            var name = invocation.Method.Name.Substring(4);
            if (invocation.Method.Name.StartsWith("set_"))
            {
                Values[name] = invocation.Arguments[0];
                return;
            }
            var type = invocation.Method.ReturnType;
            invocation.ReturnValue = Values.TryGetValue(name, out var value) ? value
                : type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
