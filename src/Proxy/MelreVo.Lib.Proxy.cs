/*
 * Declares the client-side contract for a DSS service. Contract's two CreateService overloads
 * build a ServiceInfoType for the contract identifier, attach any partners, and post a Create
 * message to a constructor port. They return a response port at once, and the caller waits on it
 * for the outcome. CombinedOperationsPort registers its operations port under the same identifier,
 * and GemType is serialized in that namespace.
 */
namespace MelreVo.Lib.Proxy {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Permissions;

    using Microsoft.Ccr.Core;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.Core.Transforms;
    using Microsoft.Dss.Runtime;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.Services.Constructor;
    using W3C.Soap;
    /// <summary>
    /// IncludeInSchema = false keeps this class out of the generated XML schema, while the display
    /// name and description remain as metadata.
    /// </summary>
    [DisplayName("(User) Simulation Empty Project")]
    [Description("Minimal base template for developing a service that uses the simulation engine")]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public class Contract {
        /// <summary>
        /// DSS Service Contract Identifier
        /// </summary>
        public const String Identifier = "http://zallerarobot.org/2019/06/melrevo.lib.ap.html";
    
        /// <summary>
        /// Creates the service using the DSS Runtime service constructor
        /// </summary>
        /// <param name="constructorServicePort"></param>
        /// <returns></returns>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, String service, params PartnerType[] partners) {
            // The response port is created before posting so the constructor has somewhere to send
            // the CreateResponse or a fault; creation finishes asynchronously after this method
            // returns.
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            ServiceInfoType info = new ServiceInfoType(Contract.Identifier, service);
            // With no partner arguments, params gives an empty array and the list ends up empty;
            // only an explicit null skips it.
            if (partners != null) {
                info.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(info, response);
            constructorServicePort.Post(create);
            return response;
        }
        /// <summary>
        /// Creates the service using the DSS Runtime service constructor
        /// </summary>
        /// <param name="constructorServicePort"></param>
        /// <returns></returns>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners) {
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            // Differs from the other overload only in passing null for the service argument.
            ServiceInfoType info = new ServiceInfoType(Contract.Identifier, null);
            if (partners != null) {
                info.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(info, response);
            constructorServicePort.Post(create);
            return response;
        }
    }
    /// <summary>
    /// Simulation Empty Project Combined Operations Port (for easier invocation of multiple port operations)
    /// </summary>
    public class CombinedOperationsPort : DssCombinedOperationsPort {
        public MelreVoLibOperations MelreVoLibOperations;
        /// <summary>
        /// Simulation Empty Project Operations Port Constructor
        /// </summary>
        public CombinedOperationsPort() {
            // The port must exist before Initialize, since the metadata holds this instance under
            // the name "MelreVoLibOperations" and the contract identifier.
            this.MelreVoLibOperations = new MelreVoLibOperations();
            this.Initialize(new DssOperationsPortMetadata[]{new DssOperationsPortMetadata(this.MelreVoLibOperations, Contract.Identifier, "MelreVoLibOperations", "")});
        }
    }
    /// <summary>
    /// This namespace string equals Contract.Identifier, so serialized GemType values fall under
    /// the contract's namespace.
    /// </summary>
    [DataContract(Namespace="http://zallerarobot.org/2019/06/melrevo.lib.ap.html")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zallerarobot.org/2019/06/melrevo.lib.ap.html", ElementName="GemType")]
    public enum GemType : int {
        /// <summary>
        /// None is -1, outside the 0-based range of the real gem values.
        /// </summary>
        None = -1,
        Black = 0,
        Cyan = 1,
        Red = 2,
        SuperBlue = 3,
        SuperRed = 4,
        SuperPlusBlue = 5,
        SuperPlusRed = 6,
        /// <summary>
        /// Values 0 through 6 are contiguous, but End is 8 rather than 7, so it is not a count of
        /// those seven members.
        /// </summary>
        End = 8,
    }
}
