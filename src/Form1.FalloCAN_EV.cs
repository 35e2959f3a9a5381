/*
 * Counts calls; every fourth call sets the EV CAN failure flag and runs the error LED worker,
 * while a set return flag causes a single three-second pause.
 */
using System.Media;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WCE_AutoUpdate_DLL;

using OpenNETCF.Net;

/*
 * Contains the code for the main form, and associated functions and threads.
 */
namespace WCE_CHAdeMO
{
    public partial class Form1 : Form
	{
        private void VerificaSiFalloCAN_EV()
        {
            iCntCAN_EV++;
            if (iCntCAN_EV % 4 == 0 && iCntCAN_EV >0 )
            {
                bfalloCAN_EV = true;
                WorkerLEDevErr(null, null);
            }
            if (bvueltafalloCAN_EV)
            {
                // Blocks the calling thread. Clearing the flag afterwards limits the pause to one
                // call per setting.
                System.Threading.Thread.Sleep(3000);
                bvueltafalloCAN_EV = false;
            }
        }
    }
}
