using System;
using System.IO;
using System.IO.Pipes;
using System.Windows.Forms;

namespace contatto
{
    static class Program
    {
        private static System.Threading.Mutex myMutex;

        /// <summary>
        /// Checks if another instance with the same name is already running
        /// </summary>
        /// <returns>True if no other process is running, false otherwise</returns>
        private static bool isSingleInstance()
        {
            try
            {
                // Try to open existing mutex, a mutex with the same name is already running
                System.Threading.Mutex.OpenExisting("CONTATTO");
            }
            catch
            {
                // If exception occurred, there is no such mutex, unless another copy has just made it
                bool createdNew;
                myMutex = new System.Threading.Mutex(true, "CONTATTO", out createdNew);
                return createdNew;
            }

            return false; //if no exception was thrown, no process control was required!
        }

        /// <summary>
        /// Asks the running copy to come forward over the "contattoPipe" pipe: it waits for
        /// "Ready", sends "CONTATTO_SHOW" and expects "OK".
        /// </summary>
        private static void sendShowMessage()
        {
            NamedPipeClientStream pipeStream = new NamedPipeClientStream(".", "contattoPipe", PipeDirection.InOut, PipeOptions.None);
            StreamReader pipeReader = new StreamReader(pipeStream);
            StreamWriter pipeWriter = new StreamWriter(pipeStream);
            try
            {
                
                if (!pipeStream.IsConnected)
                    pipeStream.Connect();



                if (pipeReader.ReadLine().Equals("Ready"))
                {

                    pipeWriter.WriteLine("CONTATTO_SHOW");
                    pipeWriter.Flush();
                    pipeStream.WaitForPipeDrain();


                    // If the reply is anything other than "OK", this copy exits with code 1.
                    if (!pipeReader.ReadLine().Equals("OK"))
                        Environment.Exit(1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in PipeClient: " + ex.Message);
            }
            finally
            {
                pipeStream.Close();
            }
        }


        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {                        
            
            if (!isSingleInstance())
            {                
                sendShowMessage();
                return;//abort the program, since another instance is already running
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

    }
}
