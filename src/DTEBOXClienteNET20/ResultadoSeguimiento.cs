using System;
using System.Xml.Serialization;
using System.IO;

namespace DTEBoxCliente
{
    public class ResultadoSeguimiento
    {
        public ResultadoServicio ResultadoServicio { get; set; }
        public string Datos { get; set; }

        public TrackingResponse Resumen
        {
            get
            {
                XmlSerializer oSerializador = new XmlSerializer(typeof(TrackingResponse));
                TrackingResponse resultado;

                using (TextReader insTextReader = new StringReader(Datos))
                {
                    resultado = (TrackingResponse)oSerializador.Deserialize(insTextReader);
                }

                return resultado;
            }
        }

        public ResultadoSeguimiento()
        {
            this.ResultadoServicio = new ResultadoServicio();
        }

    }

    /// <summary>
    /// Clase para manejar las respuestas del sii en formato xml
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "Tracking")]
    public class TrackingResponse
    {

        private TrackingEstadoTrack[] estadoTrackField;

        private long idField;

        private bool idFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("EstadoTrack")]
        public TrackingEstadoTrack[] EstadoTrack
        {
            get
            {
                return this.estadoTrackField;
            }
            set
            {
                this.estadoTrackField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TrackingEstadoTrack
    {

        private string timeStampField;

        private int codigoField;

        private string estadoField;

        private string comentarioField;

        private string trackIdField;

        public string TimeStamp
        {
            get
            {
                return this.timeStampField;
            }
            set
            {
                this.timeStampField = value;
            }
        }

        public int Codigo
        {
            get
            {
                return this.codigoField;
            }
            set
            {
                this.codigoField = value;
            }
        }

        public string Estado
        {
            get
            {
                return this.estadoField;
            }
            set
            {
                this.estadoField = value;
            }
        }

        public string Comentario
        {
            get
            {
                return this.comentarioField;
            }
            set
            {
                this.comentarioField = value;
            }
        }

        public string TrackId
        {
            get
            {
                return this.trackIdField;
            }
            set
            {
                this.trackIdField = value;
            }
        }
    }
}
