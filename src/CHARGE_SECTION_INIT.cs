/*
 * Holds one CHARGE_SECTION_INIT command parsed from a server XML document, shows its session, init
 * type and RFID on Form1.f2, and clears them; parsing must come before display.
 */
using System;
using System.Xml;
using System.Windows.Forms;


namespace WCE_CHAdeMO
{
    public class CHARGE_SECTION_INIT
    {
        public string ts;
        public string id;
        public string cs_init_type;
        public string Session_ID;
        public string Rfid_uid;
        public string Price;
        public string pricing_unit = "Eur";



        /// <summary>
        /// Blanks the command values and both labels, restoring pricing_unit to "Eur"; id and ts
        /// keep their last values.
        /// </summary>
        public void borrar_datos_de_charge_section_init()
        { 
            Session_ID= "";
            Rfid_uid = "";
            Price = "";
            pricing_unit = "Eur";
            cs_init_type = "";
            Form1.f2.TextoLabelInfo67(Session_ID);
            Form1.f2.TextoLabelInfo68(Rfid_uid);
        
        }

         public void mostrar_datos_de_charge_section_init()
        {
            Form1.f2.TextoLabelInfo67(Session_ID);
            Form1.f2.TextoLabelInfo88(cs_init_type);            
            Form1.f2.TextoLabelInfo68(Rfid_uid);
        }


        /// <summary>
        /// Attributes are read by position: the third and fourth of the first command element
        /// become id and ts, and the first of the first CHARGE_SECTION_INIT becomes cs_init_type.
        /// </summary>
        public void Crear_Charge_Section_Init_OBJ_de_XML(XmlDocument f) { 


            XmlNodeList nodeLists = f.GetElementsByTagName("command");
            XmlAttributeCollection Attribute = nodeLists[0].Attributes; 
            id = Attribute[2].Value;
            ts = Attribute[3].Value;
            
            XmlNodeList nodeCS_INIT = f.GetElementsByTagName("CHARGE_SECTION_INIT");
            XmlAttributeCollection Attribute_CS_INIT = nodeCS_INIT[0].Attributes;
            cs_init_type = Attribute_CS_INIT[0].Value;

            // Session_ID, Rfid_uid and Price must each appear at least once, and only the first
            // occurrence's text is kept.
            XmlNodeList nodeSesiones_ID= f.GetElementsByTagName("Session_ID");
            Session_ID = nodeSesiones_ID[0].InnerText;

            XmlNodeList node_Rfid_uid = f.GetElementsByTagName("Rfid_uid");
            Rfid_uid = node_Rfid_uid[0].InnerText;

            XmlNodeList node_Price = f.GetElementsByTagName("Price");
            Price = node_Price[0].InnerText;


            
}
        

    }
}
