// Part of the device stand-in: writes the response bodies of the device's SOAP operations with
// the project's own generated contract types (found by reflection in the given assembly), so the
// element names and namespaces are exactly those the client reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DeviceStandIn
{
    internal sealed class SoapContracts
    {
        private readonly Type[] _types;
        private readonly Dictionary<string, Tuple<XmlSerializer, Type>> _cache = new Dictionary<string, Tuple<XmlSerializer, Type>>();

        public SoapContracts(Assembly contracts)
        {
            try { _types = contracts.GetTypes(); }
            catch (ReflectionTypeLoadException e) { _types = e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>
        /// The body element of the reply to <paramref name="operation"/> of service
        /// "UserService" or "DeviceConfigurationService", with the values set by property path
        /// (e.g. "Response.OperationStatusID"). The body element takes the namespace the request's
        /// body element came in: the contract's, except from Mono's client, which leaves the
        /// body element of a bare message unqualified and reads the reply the same way.
        /// </summary>
        public string ResponseBody(string service, string operation, string bodyNamespace, IDictionary<string, string> values)
        {
            Tuple<XmlSerializer, Type> s;
            string key = service + "/" + operation + "/" + bodyNamespace;
            lock (_cache)
            {
                if (!_cache.TryGetValue(key, out s))
                {
                    Type port = _types.First(t => t.IsInterface && t.Name == service + "PortType");
                    Type reply = port.GetMethod(operation).ReturnType;   // the bare message contract
                    FieldInfo body = reply.GetFields().First(f => f.IsDefined(typeof(MessageBodyMemberAttribute), false));
                    var attr = (MessageBodyMemberAttribute)body.GetCustomAttributes(typeof(MessageBodyMemberAttribute), false)[0];
                    if (bodyNamespace != "" && bodyNamespace != attr.Namespace)
                        throw new DeviceFault("Unexpected namespace " + bodyNamespace);
                    s = Tuple.Create(new XmlSerializer(body.FieldType, new XmlRootAttribute(attr.Name ?? body.Name) { Namespace = bodyNamespace }), body.FieldType);
                    _cache[key] = s;
                }
            }
            object response = Activator.CreateInstance(s.Item2);
            foreach (var kv in values)
                Set(response, kv.Key.Split('.'), kv.Value);
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
                s.Item1.Serialize(w, response);
            return sb.ToString();
        }

        private static void Set(object target, string[] path, string value)
        {
            PropertyInfo p = target.GetType().GetProperty(path[0]);
            if (path.Length > 1)
            {
                object inner = p.GetValue(target, null) ?? Activator.CreateInstance(p.PropertyType);
                p.SetValue(target, inner, null);
                Set(inner, path.Skip(1).ToArray(), value);
                return;
            }
            p.SetValue(target, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, value) : Convert.ChangeType(value, p.PropertyType), null);
            PropertyInfo specified = target.GetType().GetProperty(path[0] + "Specified");
            if (specified != null)
                specified.SetValue(target, true, null);
        }
    }
}
