// Stand-in for MRDS: the DSS runtime types that the proxy names, and no more. Operations are
// plain messages; no runtime receives them, so the host reads them off the ports itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace Microsoft.Dss.Core
{
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        void Serialize(BinaryWriter writer);
        object Deserialize(BinaryReader reader);
    }

    /// <summary>One operations port of a combined port, under its contract and its name.</summary>
    public class DssOperationsPortMetadata
    {
        public DssOperationsPortMetadata(object operationsPort, string contract, string name, string prefix)
        {
            OperationsPort = operationsPort;
            Contract = contract;
            Name = name;
            Prefix = prefix;
        }

        public object OperationsPort { get; }
        public string Contract { get; }
        public string Name { get; }
        public string Prefix { get; }
    }

    public class DssCombinedOperationsPort
    {
        /// <summary>What Initialize was given, for the host to read.</summary>
        public IReadOnlyList<DssOperationsPortMetadata> Metadata { get; private set; }

        protected void Initialize(DssOperationsPortMetadata[] metadata)
        {
            Metadata = metadata;
        }
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    public sealed class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    public sealed class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
    }
}

// The proxy names the next three namespaces in using directives alone. A namespace reaches another
// assembly only through a type in it, so each holds one internal marker.
namespace Microsoft.Dss.Core.DsspHttp { internal static class NamespaceMarker { } }
namespace Microsoft.Dss.Core.Transforms { internal static class NamespaceMarker { } }
namespace Microsoft.Dss.Runtime { internal static class NamespaceMarker { } }

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>A message: its body and the port that its reply goes to.</summary>
    public class DsspOperation<TBody, TResponse> where TResponse : new()
    {
        public DsspOperation() : this(default(TBody)) { }
        public DsspOperation(TBody body) : this(body, new TResponse()) { }

        public DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public TBody Body { get; }
        public TResponse ResponsePort { get; }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : new()
    {
        public Get() { }
        public Get(TBody body) : base(body) { }
        public Get(TBody body, TResponse responsePort) : base(body, responsePort) { }
    }

    public class Subscribe<TBody, TResponse> : DsspOperation<TBody, TResponse> where TResponse : new()
    {
        public Subscribe() { }
        public Subscribe(TBody body) : base(body) { }
        public Subscribe(TBody body, TResponse responsePort) : base(body, responsePort) { }

        public IPort NotificationPort { get; set; }
    }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<LookupResponse, Fault>>
    {
        public DsspDefaultLookup(LookupRequestType body) : base(body) { }
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop(DropRequestType body) : base(body) { }
    }

    public class DsspResponsePort<T> : PortSet<T, Fault>
    {
    }

    /// <summary>What a service is to be created as: its contract, its name and its partners.</summary>
    public class ServiceInfoType
    {
        public ServiceInfoType(string contract, string service)
        {
            Contract = contract;
            Service = service;
        }

        public string Contract { get; }
        public string Service { get; }
        public List<PartnerType> PartnerList { get; set; }
    }

    public class PartnerType { }
    public class CreateResponse { }
    public class GetRequestType { }

    public class SubscribeRequestType
    {
        public string[] TypeFilter { get; set; }
    }

    public class SubscribeResponseType { }
    public class LookupRequestType { }
    public class LookupResponse { }
    public class DropRequestType { }
    public class DefaultDropResponseType { }
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    public class DsspServiceBase
    {
        /// <summary>The name that a subscription filters notifications of this type by.</summary>
        public static string GetTypeFilterDescription(Type type)
        {
            return type.FullName;
        }
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort) : base(body, responsePort) { }
    }

    public class ConstructorPort : Port<Create>
    {
    }
}

namespace Microsoft.Dss.Services.Serializer
{
    /// <summary>Carries an object inside a binary stream as XML: a presence flag, then the XML text.</summary>
    public static class BinarySerializationHelper
    {
        public static void SerializeAsXml(BinaryWriter writer, object value)
        {
            writer.Write(value != null);
            if (value != null)
            {
                StringWriter xml = new StringWriter();
                new XmlSerializer(value.GetType()).Serialize(xml, value);
                writer.Write(xml.ToString());
            }
        }

        public static object DeserializeXml(BinaryReader reader, Type type)
        {
            if (!reader.ReadBoolean())
            {
                return null;
            }
            return new XmlSerializer(type).Deserialize(new StringReader(reader.ReadString()));
        }
    }
}
