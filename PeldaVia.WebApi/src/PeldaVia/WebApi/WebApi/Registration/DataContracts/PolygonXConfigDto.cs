using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Registration.DataContracts
{
    /// <summary>
    /// Наличие машинок в парке
    /// </summary>
    [DataContract]
    public class PolygonXConfigDto
    {
        /// <summary>
        /// Cpu: Dc2 R1 M32, SSD 120 Gb
        /// </summary>
        [DataMember]
        public bool VP_Classic { get; set; }

        /// <summary>
        /// Cpu: 6c/12t, M16, M32, M64 + SSD 240 Gb
        /// </summary>
        [DataMember]
        public bool VP_X { get; set; }

        /// <summary>
        /// Cpu: 8c/16t, M16, M32, M64
        /// </summary>
        [DataMember]
        public bool VP_X_PRO { get; set; }

        /// <summary>
        /// Cpu: 8с/16t, M64, M128 + 1x Nvme Ультра
        /// </summary>
        [DataMember]
        public bool VP_XL { get; set; }

        /// <summary>
        /// Cpu: 12с/24t, M128 + 4x Nvme Ультра
        /// </summary>
        [DataMember]
        public bool VP_XL_PRO { get; set; }
    }
}
