using System.Windows.Forms;
using System.Net.Sockets;

using System.Xml;                           // para el tema de XML*

// *
//https://docs.microsoft.com/en-us/dotnet/standard/data/xml/parsing-xml-with-the-xmldocument-class

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Holds one charge-section message from the server: the command id and ts it came with, plus
    /// the session values read from its child elements.
    /// </summary>
    public class CHARGE_SECTION_INFO
    {
        public string ts;            // 2
        public string id;            // 1
        // en el Charge Section Information estarán los 2 anteriores para ver a quien se lo hemos enviado

        public string Session_Id;
        public string Session_Price;
        public string Meter_current_Session;
        
        public string msgXML;

        // ya no lo usaremos
        public string e_unit;

        // 1: el constructor

        public CHARGE_SECTION_INFO()
        {
            Rellenar_Datos_de_OBJ_CHARGE_SECTION_INFO();
        }
        // 2: El método que rellena los datos del OBJ_CHARGE_SECTION_INFO

        public void Rellenar_Datos_de_OBJ_CHARGE_SECTION_INFO()
        {
            // The constructor copies id and Session_Id from the running session, so
            // ProgramMINOVAN.sesion_de_carga_iniciada must exist before an instance is created.
            id = ProgramMINOVAN.sesion_de_carga_iniciada.id;
            Session_Id = ProgramMINOVAN.sesion_de_carga_iniciada.Session_ID;

            //  los datos del charge section info vendrán de la respuesta de MIE

        }
        public void Crear_Charge_Section_Info_OBJ_de_XML(XmlDocument xmlFDatosRx)
        {
            //Access attributes on root nodes.
            XmlNodeList ListaCamposCommand = xmlFDatosRx.GetElementsByTagName("command");
            // guardo
            // 1: 
            XmlAttributeCollection CommandCampos = ListaCamposCommand[0].Attributes;
            // Attributes are taken by position, so the command element must keep its attribute
            // order; with two xmlns declarations before id and ts, index 2 is id and index 3 is
            // ts. A reordered or shorter attribute list gives wrong values or throws.
            ts = CommandCampos[3].Value;
            id = CommandCampos[2].Value;

            // 2: Accedemos a los datos:

            //Session_Id="345"
            XmlNodeList ListaSession_ID = xmlFDatosRx.GetElementsByTagName("Session_ID");
            // Only the first Session_ID element is read; if none is present, indexing [0] fails
            // instead of leaving the field unchanged.
            Session_Id = ListaSession_ID[0].InnerText;

            //Session_Price="23"
            XmlNodeList ListaSession_Price = xmlFDatosRx.GetElementsByTagName("Session_Price");
            // Meter_current_Session is never filled here, so it keeps whatever value it had
            // before.
            Session_Price = ListaSession_Price[0].InnerText;


        }



        /*
        <command xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" id="2" type="CHARGE_SECTION_INFO" ts="0x3ACC6BD8E254EB92">
          <Session_ID>345</Session_ID>
          <Session_Price>23</Session_Price>
        </command>
        */



        //FIN CLASE     
    }
}
