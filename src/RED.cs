/*
 * Resolves a public host name through DNS to decide whether the device is online, stores the
 * answer in ProgramMINOVAN.Internet and passes a colour plus ONLINE or OFFLINE text to the
 * label-11 setters of Form1.f2; construction blocks until the lookup finishes.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.Net;
using System.Net;

namespace WCE_CHAdeMO
{
    public class RED{

        public RED(){
            
            System.DateTime markerTime = DateTime.Now;
            string ts_local = string.Format("{0:s}", markerTime);
         
            ProgramMINOVAN.Internet = IsConnected();   //va en el ctor xq toma unos segundos en chequear
            if (ProgramMINOVAN.Internet) { Form1.f2.ColorLabelInfo11("verde"); Form1.f2.TextoLabelInfo11("ONLINE "); }
            else { Form1.f2.ColorLabelInfo11("red"); Form1.f2.TextoLabelInfo11("OFFLINE"); }
        }

        public void Horas_Internet(bool status)
        {
            System.DateTime markerTime = DateTime.Now;
            string ts_local = string.Format("{0:s}", markerTime);
        }

        public bool IsConnected(){
           try {
               // Any exception from the lookup counts as offline; the resolved addresses
               // themselves are discarded.
               System.Net.IPHostEntry IPHost1 = System.Net.Dns.GetHostEntry("www.google.com");

               return true;  //ESTOY CONECTADO!!

           }
           catch {
              return false;
           }
       }
    }
}
