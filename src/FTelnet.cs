/*
 * Runs a full-screen text terminal on a handheld device that sends each typed entry to an HTTP
 * server and shows the reply as a short menu. Startup loads the server address from ipconfig.txt,
 * builds the controls and opens a session whose random key is sent as cdConn on every request.
 * Pressing Enter passes the entry to processaLeitura, which picks tagged blocks out of the reply,
 * and tela renders them, fetching the server menu when no output text came back. Menu entries with
 * FRM: markers open modal forms with the current user code, and network failures vibrate the
 * device and show a message.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using telrebex.coletor.cehoneywell;
using DeviceApi;
using Util;

namespace telrebex.coletor.intermec 
{
    public class FTelnet : System.Windows.Forms.Form 
    {
        #region sons

        /// <summary>
        /// Binds the Windows CE MessageBeep in CoreDll.dll; the parameterless overload passes -1,
        /// which asks for the standard simple beep.
        /// </summary>
        [DllImport("CoreDll.dll", EntryPoint = "MessageBeep")]
        public static extern void MessageBeep(Int32 code);

        #endregion

        #region variaveis

        private int cdConn = 0;                 // Numero randomico que identifica a sessao

        /// <summary>
        /// Created on first use by getLED and reused for every vibration after that.
        /// </summary>
        LED utilLED = null;
        Random random = new Random();
        /// <summary>
        /// Emptied by each conectar; the first entry typed after that becomes the user code that
        /// tela passes to the FRM forms.
        /// </summary>
        private string cdUsuario = "";
        /// <summary>
        /// Static so the static TcpSocketTest can read it; set by getIPServer at startup and by
        /// setIPServer, and put in front of every request in getURL.
        /// </summary>
        static string urlServer = "";
        private bool enter = false;

        #endregion

        #region rotinas gerais

        /// <summary>
        /// The path is the local folder of the calling assembly's CodeBase. ipconfig.txt is stored there.
        /// </summary>
        private string getDirectory()
        {
            string path;
            path = new Uri(System.Reflection.Assembly.GetCallingAssembly().GetName().CodeBase).LocalPath;
            path = System.IO.Path.GetDirectoryName(path); 
            return path;
        }

        /// <summary>
        /// Returns an evenly distributed integer in [min, max), with max excluded, from a
        /// cryptographic generator. Draws at or above limit, the largest multiple of range that
        /// fits in a uint, are repeated so that every remainder is equally likely. With conectar's
        /// call (1, 99999), range is 99998 and the result runs from 1 to 99998.
        /// </summary>
        private int gerarChave(int min, int max)
        {
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            uint range = (uint)(max - min);
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buf = new byte[4];
            uint value;
            do
            {
                rng.GetBytes(buf);
                value = BitConverter.ToUInt32(buf, 0);
            } while (value >= limit);
            return min + (int)(value % range);
        }
       
        /// <summary>
        /// Opens and closes a TCP connection to the host and port of the server address. Any exception
        /// counts as no connectivity.
        /// </summary>
        public static bool TcpSocketTest() {
               
            bool isTest = false;
            try
            {
                Uri uri = new Uri(urlServer);
                TcpClient client = new TcpClient(uri.Host, uri.Port);
                client.Close();
                isTest = true;
            }
            catch (Exception)
            {
                isTest = false;
            }
            return isTest;
        }
        
        /// <summary>
        /// Runs the device API vibrator for about 300 ms; the Sleep blocks the calling thread,
        /// which is the UI thread when reached through Vibrate.
        /// </summary>
        public void VibraCompex()
        {
            DeviceApi.CDeviceApi pDev = new CDeviceApi();
            pDev.aVibratorOn(1);
            Thread.Sleep(300);           
            pDev.aVibratorOn(0);
        }
        #endregion

        #region Config IP
        /// <summary>
        /// The static field is set before the file write, so the new address is used for the rest
        /// of the run even if saving ipconfig.txt fails, because write errors are swallowed.
        /// </summary>
        public void setIPServer(string urlServer) {
            FTelnet.urlServer = urlServer;
            try
            {
                StreamWriter sw = System.IO.File.CreateText(Path.Combine(getDirectory(), "ipconfig.txt"));
                sw.Write(urlServer);
                sw.Close();
            }
            catch { }
        }
        /// <summary>
        /// Any read failure, such as a missing ipconfig.txt, falls back to a default address, which
        /// setIPServer also writes to the file so that later starts read it back.
        /// </summary>
        public string getIPServer()
        {
            try
            {
                StreamReader sr = System.IO.File.OpenText(Path.Combine(getDirectory(), "ipconfig.txt"));
                urlServer = sr.ReadToEnd();
                sr.Close();
            }
            catch
            {
                setIPServer("http://www.app-server.example");
            }
            return urlServer;
        }
        #endregion

        #region construtor
        /// <summary>
        /// Order matters: the address must be loaded before conectar probes the server, and the
        /// controls must exist before conectar writes to txtLeitura and lstUI.
        /// </summary>
        public FTelnet()
        {
            getIPServer();

            InitializeComponent();
            conectar();

        }//FIM CONSTRUTOR
        #endregion

        #region Leitura dos Comandos Enviados
        /// <summary>
        /// Handles one submitted entry. "0" restarts the session instead of being sent, matching
        /// the 0-Encerrar line that tela always shows. After a connectivity check, the first entry
        /// of a session is stored as the user code, the entry is sent to analisaAcao, and the reply
        /// is searched for cmdOut, cmdInf, cmdColor and cmdPrint blocks. For example,
        /// "&lt;cmdOut&gt;OK 12&lt;/cmdOut&gt;&lt;cmdInf&gt;Lido&lt;/cmdInf&gt;" gives saida "OK
        /// 12" and inf "Lido", and tela then shows that text instead of fetching the menu.
        /// </summary>
        private void processaLeitura()
        {   
           
            if (txtLeitura.Text.Equals("0"))
            {
                conectar();
                return;
            }
            if (!TcpSocketTest())
            {
                Vibrate();
                MessageBox.Show("Sem internet");
                return;
            }
            if (cdUsuario.Equals(""))
                cdUsuario = txtLeitura.Text;

            string rsp = "";
            string inf = "";
            string outras = "";
            string saida = "";
            string color = "";

                    // The entry goes into the query string escaped, and the reply is scanned for
                    // the tagged blocks below.
                    rsp = getURL("CT.aspx?acao=analisaAcao&cmdIn="+Uri.EscapeDataString(txtLeitura.Text));

                // Cleared right after sending, so a later failure leaves the input box empty.
                txtLeitura.Text = "";

                try
                {
                    // A reply starting with NOK is an error: BEL characters and single quotes are
                    // removed and double quotes become spaces before it is shown, and the screen
                    // is not redrawn.
                    if (rsp != null && (rsp.StartsWith("NOK")))
                    {
                        rsp = rsp.Replace(((char)(7)).ToString(), "").Replace("'", "").Replace('"', ' ');
                        Vibrate();
                        MessageBox.Show(rsp);
                        return;
                    }
                    else if (rsp.IndexOf("<cmdOut>") != -1) // valido
                    {

                        saida = rsp.Substring(rsp.IndexOf("<cmdOut>") + "<cmdOut>".Length);
                        // A block with no text leaves saida empty, which later makes tela fetch
                        // the server menu instead.
                        if (saida != null && !saida.Equals("") && !saida.StartsWith("</cmdOut>"))
                        {
                            saida = saida.Substring(0, saida.IndexOf("</cmdOut>"));
                            if (saida != null && !saida.Equals(""))
                            {
                                // Output text causes a vibration so the operator notices a server
                                // message.
                                saida = saida.Replace(((char)(7)).ToString(), "");
                                Vibrate();
                            }
                            else saida = "";
                        }
                        else saida = "";

                    }
                    if (rsp.IndexOf("<cmdInf>") != -1) // valido
                    {

                        inf = rsp.Substring(rsp.IndexOf("<cmdInf>") + "<cmdInf>".Length);
                        if (inf != null && !inf.Equals("") && !inf.StartsWith("</cmdInf>"))
                        {
                            inf = inf.Substring(0, inf.IndexOf("</cmdInf>"));
                        }
                        else inf = "";

                    }
                    if (rsp.IndexOf("<cmdColor>") != -1) // valido
                    {

                        color = rsp.Substring(rsp.IndexOf("<cmdColor>") + "<cmdColor>".Length);
                        if (color != null && !color.Equals("") && !color.StartsWith("</cmdColor>"))
                        {
                            color = color.Substring(0, color.IndexOf("</cmdColor>"));
                            if (color != null && !color.Equals(""))
                            {
                                color = color.Replace(((char)(7)).ToString(), "");

                                // Only the value RED has an effect; it turns the screen text red
                                // until the next Enter resets the colours.
                                if (color.Equals("RED"))
                                {
                                    lstUI.ForeColor = Color.Red;
                                    Vibrate();
                                }
                            }
                            else color = "";
                        }
                        else color = "";

                    }

                    // seta a tela
                    tela(saida, inf);

                    // Printing comes after the screen update. The block is printed only when its
                    // closing tag follows some text, so an empty or unterminated cmdPrint prints
                    // nothing.
                    if (rsp.IndexOf("<cmdPrint>") != -1) // valido
                    {

                        outras = rsp.Substring(rsp.IndexOf("<cmdPrint>") + "<cmdPrint>".Length);
                        if (outras != null && outras != "")
                        {
                            if (outras.IndexOf("</cmdPrint>") > 0)
                            {
                                outras = outras.Substring(0, outras.IndexOf("</cmdPrint>"));
                                imprimir(outras);
                            }
                        }
                    }

                }
                catch (Exception)
                {
                    // A parsing error still redraws the screen with whatever blocks were read
                    // before the failure.
                    tela(saida, inf);
                }

        }
        #endregion

        #region sons
        /// <summary>
        /// Exceptions are swallowed so that vibration problems never stop processing; a failure in
        /// the LED call skips the device API call.
        /// </summary>
        private void Vibrate() {
            try
            {
                getLED().Vibrate(300);
                VibraCompex();
            }
            catch { }
        }

        public static void MessageBeep()
        {
            MessageBeep(-1);
        }
        #endregion
            
        #region conexao
        private LED getLED()
        {
            if (utilLED == null)
            {
                utilLED = new LED();
            }
            return utilLED;
        }
        /// <summary>
        /// The relative url must already hold a query string, because the session key is appended
        /// with "&amp;"; every caller here passes CT.aspx?acao=.... Requests wait up to 60 seconds.
        /// </summary>
        private string getURL(string url) {
            string fullUrl = urlServer+"/aeroctrl/gerais/" + url + "&cdConn=" + Convert.ToString(cdConn);

            try
            {
                #region seta url
                Uri myUri = new Uri(fullUrl);
                #endregion
                #region propriedades basicas da conexao
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(myUri);
                req.Timeout = 60000;
                req.KeepAlive = false;
                req.Method = "GET";
                #endregion
                #region pega as respostas do servidor
                // Disposing the response closes it and its stream also when reading throws.
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    Stream receiveStream = response.GetResponseStream();
                    StreamReader readStream = new StreamReader(receiveStream);
                    string responseFromServer = readStream.ReadToEnd();
                    #endregion
                    #region limpa variaveis
                    readStream.Close();
                    receiveStream.Close();
                    #endregion
                    return responseFromServer;
                }
                
            }
            catch (Exception ex)
            {
                // The failure is reported either as no connectivity or as the exception message,
                // depending on whether the probe to the server succeeds.
                if (!TcpSocketTest())
                {
                    Vibrate();
                    MessageBox.Show("Sem internet");
                }
                else
                {
                    Vibrate();
                    MessageBox.Show(ex.Message);
                }
                // The exception message is returned in place of a reply, so callers treat it as
                // server text: conectar shows it in the input box, and processaLeitura parses it
                // like any other reply.
                return ex.Message;
            }

        }
        /// <summary>
        /// Starts a new session: clears the user code, picks a fresh session key shown in the title
        /// bar, and asks the server for a new connection with that key. Only the exact reply OK
        /// shows the identification prompt. Any other text, stripped of non-ASCII characters, is
        /// left in the input box, where the next Enter would send it.
        /// </summary>
        public void conectar()
        {
            if (!TcpSocketTest())
            {
                Vibrate();
                MessageBox.Show("Sem internet");
                return;
            }

            cdUsuario = "";
            string rsp = "";
            txtLeitura.Text = "";

            // Gera uma chave randomica
            cdConn = gerarChave(1, 99999);
            this.Text = "ID da Sessão: " + Convert.ToString(cdConn);

            // Inicia a Conexao
            rsp = getURL("CT.aspx?acao=novaConexao");
            // Le a resposta
            if (rsp.Equals("OK"))
            {
                lstUI.Text = "TelreBex\r\n\r\nIdentifique-se:\r\n";
                txtLeitura.Text = "";
            }
            else 
            {
                rsp = Regex.Replace(rsp, @"[^\u0000-\u007F]", string.Empty);
                txtLeitura.Text = rsp;
            }
            txtLeitura.Focus();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            conectar();
        }
        #endregion

        #region Montar Tela
        /// <summary>
        /// Builds the option list for the screen. Non-blank output text becomes the single entry,
        /// prefixed with BEL; otherwise the server menu is fetched and each ConexaoMenu block
        /// becomes one entry. Options with a cmd_Opcao are shown by their text alone and the others
        /// as id-text, so the sample below gives "3-VOLUME - TOTAL 1 AWB" and "4-VOLUME - TOTAL 1
        /// CTe".
        /// </summary>
        private void tela(string param, string strInf)
        {
            ArrayList serverCmd = new ArrayList();

            if (!param.Trim().Equals("")) serverCmd.Add(((char)(7)).ToString() + param);
            else
            {

                /* Exemplo de Resposta do Servidor para montar Funções do Coletor
                    <retorno>
                        <ConexaoMenu>
                            <cd_Conexao>81263</cd_Conexao>
                            <id_Opcao>3</id_Opcao>
                            <cd_Opcao>VOLUME - TOTAL 1 AWB</cd_Opcao>
                            <cmd_Opcao></cmd_Opcao>
                            <cmd_inf></cmd_inf>
                        </ConexaoMenu>
                        <ConexaoMenu>
                            <cd_Conexao>81263</cd_Conexao>
                            <id_Opcao>4</id_Opcao>
                            <cd_Opcao>VOLUME - TOTAL 1 CTe</cd_Opcao>
                            <cmd_Opcao></cmd_Opcao>
                            <cmd_inf></cmd_inf>
                        </ConexaoMenu>
                  
                     </retorno>
                 */
                string strCmd = "";

                string id = "";
                string cdOpcao = "";
                string cmdOpcao = "";
                string cmdInfo = "";

                strCmd = getURL("CT.aspx?acao=getConexaoMenu");
                // Only the first cmd_inf in the reply is read, and a non-blank value replaces the
                // info text passed in.
                if (strCmd.IndexOf("<cmd_inf>") > -1 && strCmd.IndexOf("</cmd_inf>") > -1) {

                    cmdInfo = strCmd.Substring(strCmd.IndexOf("<cmd_inf>") + "<cmd_inf>".Length);
                    cmdInfo = cmdInfo.Substring(0, cmdInfo.IndexOf("</cmd_inf>"));

                    if (!cmdInfo.Trim().Equals(""))
                        strInf = cmdInfo;
                }

                // Each pass reads the first <ConexaoMenu> and then cuts the text past its closing
                // tag. The loop stops when no opening tag remains, so a reply with none adds no option.
                while (strCmd.IndexOf("<ConexaoMenu>") != -1)
                {
                    // The tag searches start from the beginning of the remaining text, which after
                    // each cut holds the current block first.
                    cdOpcao = strCmd.Substring(strCmd.IndexOf("<cd_Opcao>") + "<cd_Opcao>".Length);
                     cdOpcao = cdOpcao.Substring(0, cdOpcao.IndexOf("</cd_Opcao>"));

                    id = strCmd.Substring(strCmd.IndexOf("<id_Opcao>") + "<id_Opcao>".Length);
                     id = id.Substring(0, id.IndexOf("</id_Opcao>"));

                    if (strCmd.IndexOf("<cmd_Opcao>") > -1) 
                    {
                        cmdOpcao = strCmd.Substring(strCmd.IndexOf("<cmd_Opcao>") + "<cmd_Opcao>".Length);
                        cmdOpcao = cmdOpcao.Substring(0, cmdOpcao.IndexOf("</cmd_Opcao>"));
                    }
                    strCmd = strCmd.Substring(strCmd.IndexOf("</ConexaoMenu>") + "</ConexaoMenu>".Length);

                    // add a menu
                    if (!cmdOpcao.Trim().Equals(""))
                    {
                        serverCmd.Add(cdOpcao);
                    }
                    else
                    { 
                        serverCmd.Add(id+"-"+cdOpcao);
                    }
                    
                }
                
            }
            tela(serverCmd,strInf);

        }
        /// <summary>
        /// Renders the screen after a connectivity check: a fixed header, exactly three option
        /// rows, the info line and the 0-Encerrar exit line. Entries past the third are ignored and
        /// missing ones become blank lines, so two entries A and B give "TelreBex", blank, A, B,
        /// blank, info, "0-Encerrar".
        /// </summary>
        private void tela(ArrayList param, string strInf)
        {
            if (!TcpSocketTest())
            {
                Vibrate();
                MessageBox.Show("Sem internet");
                return;
            }

            String strOpcoes = "0-Encerrar";
            String strMenu = "TelreBex\r\n\r\n";

                for (int i = 0; i < 3; i++)
                {
                    if (param.Count > i)
                    {
                        // seta um menu

                        string vlMnu = param[i].ToString();
                        // Non-ASCII characters are removed, so accented letters disappear; BEL is
                        // ASCII and stays.
                        vlMnu = Regex.Replace(vlMnu, @"[^\u0000-\u007F]", string.Empty);

                        strMenu += vlMnu + "\r\n";

                        // An entry with an FRM: marker opens the matching form with the session's
                        // user code; ShowDialog blocks, so the screen text is updated only after
                        // the form closes.
                        if (vlMnu.IndexOf("FRM:VOLUME") > -1)
                        {
                            Volumes v = new Volumes();
                            v.setCdUsuario(cdUsuario);
                            v.ShowDialog();
                        }
                        else if (vlMnu.IndexOf("FRM:AWB") > -1)
                        {
                            VolCTe v = new VolCTe();
                            v.setCdUsuario(cdUsuario);
                            v.ShowDialog();
                        }
                        else if (vlMnu.IndexOf("FRM:GERARNDCTE") > -1)
                        {
                            GerarNDCTe v = new GerarNDCTe();
                            v.setCdUsuario(cdUsuario);
                            v.ShowDialog();
                        }
                        else if (vlMnu.IndexOf("FRM:CONFERECUBAGEM") > -1)
                        {
                            ConfereCubagem cc = new ConfereCubagem();
                            cc.setCdUsuario(cdUsuario);
                            cc.ShowDialog();
                        }
                    }
                    else
                    {
                        strMenu += "\r\n";
                    }
                }
                 strMenu += strInf + "\r\n";
                 strMenu += strOpcoes + "\r\n";
                lstUI.Text = strMenu;
            

        }
        #endregion

        #region Rotinas para lidar com a impresso
        /// <summary>
        /// Prints one page with the text drawn in Tahoma 10 inside the page margins; text that does
        /// not fit is not carried to a further page.
        /// </summary>
        private void imprimir(string cmdPrint)
        {
            System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
            doc.PrintPage += delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                e.Graphics.DrawString(cmdPrint, new Font("Tahoma", 10F), Brushes.Black, e.MarginBounds);
            };
            doc.Print();
        }
        #endregion
        
        #region eventos
        private void txtLeitura_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Sends focus back to the input box, so typed input always reaches txtLeitura, whose Enter
        /// key drives the session.
        /// </summary>
        private void lstUI_GotFocus(object sender, System.EventArgs e)
        {
            txtLeitura.Focus();
        }

        private void menuItem2_Click_1(object sender, EventArgs e)
        {
            
            Application.Exit();
        }

        /// <summary>
        /// Opens the settings form without blocking and passes this form to it.
        /// </summary>
        private void menuItem1_Click_1(object sender, EventArgs e)
        {
            Configurar config = new Configurar(this);
            config.Visible = true;
        }
        private void txtLeitura_KeyPress(object sender, KeyPressEventArgs e)
        {
          // Only Enter submits. Colours go back to green on black before processing, because
          // a RED reply changes them.
          if (e.KeyChar == (char)Keys.Enter)
            {
                this.lstUI.BackColor = Color.Black;
                this.lstUI.ForeColor = Color.Lime;

                processaLeitura();
                // Also runs when processaLeitura returned early, so every Enter leaves an empty,
                // focused input box.
                txtLeitura.Text = "";
                txtLeitura.Focus();

                
            }
      
        }
        #endregion

        #region createdRotine
        /// <summary>
        /// Lays out the screen: lstUI fills the client area as the multiline output, txtLeitura is
        /// docked at the bottom as the only input, and the Configurar and Sair menu items are wired
        /// to the _1 handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLeitura = new System.Windows.Forms.TextBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.lstUI = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.txtLeitura.BackColor = System.Drawing.Color.Black;
            this.txtLeitura.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLeitura.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtLeitura.ForeColor = System.Drawing.Color.Lime;
            this.txtLeitura.Location = new System.Drawing.Point(0, 242);
            this.txtLeitura.Name = "txtLeitura";
            this.txtLeitura.Size = new System.Drawing.Size(240, 26);
            this.txtLeitura.TabIndex = 1;
            txtLeitura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLeitura_KeyPress);

            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Configurar";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Sair";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_1);
            this.lstUI.BackColor = System.Drawing.Color.Black;
            this.lstUI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstUI.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lstUI.ForeColor = System.Drawing.Color.Lime;
            this.lstUI.Location = new System.Drawing.Point(0, 0);
            this.lstUI.Multiline = true;
            this.lstUI.Name = "lstUI";
            this.lstUI.Size = new System.Drawing.Size(240, 242);
            this.lstUI.TabIndex = 2;
            this.lstUI.GotFocus += new System.EventHandler(this.lstUI_GotFocus);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lstUI);
            this.Controls.Add(this.txtLeitura);
            this.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.Menu = this.mainMenu1;
            this.Name = "FTelnet";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtLeitura;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private System.Windows.Forms.TextBox lstUI;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
            if( disposing ) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			} 
            base.Dispose( disposing );
		}
        #endregion
    }
}
