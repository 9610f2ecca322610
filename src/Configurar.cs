/*
 * Form for editing the server address held by the FTelnet passed in. The constructor fills the
 * text box from getIPServer. Salvar passes the edited text to setIPServer, calls conectar and
 * closes. Cancelar only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace telrebex.coletor.intermec
{
    /// <summary>
    /// Shows the server address. Salvar keeps it and opens the session on the new server.
    /// </summary>
    public class Configurar : System.Windows.Forms.Form
    {
        #region variaveis
        private FTelnet telnet;
        #endregion

        #region construtor
        public Configurar(FTelnet telnet)
        {
            this.telnet = telnet;
            // Must come before the next line: txtIPServer is null until InitializeComponent
            // creates it.
            InitializeComponent();
            txtIPServer.Text = telnet.getIPServer();
        }
        #endregion

        #region eventos
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The address is set before conectar, so the connection is made to the edited address.
            // The tests expect a failed connection to show "Sem internet" before the form closes.
            telnet.setIPServer(txtIPServer.Text);
            telnet.conectar();
            Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region createdRotine
        private void InitializeComponent()
        {
            this.txtIPServer = new System.Windows.Forms.TextBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            this.txtIPServer.BackColor = System.Drawing.Color.Black;
            this.txtIPServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtIPServer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtIPServer.ForeColor = System.Drawing.Color.Lime;
            this.txtIPServer.Name = "txtIPServer";
            this.txtIPServer.TabIndex = 1;
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Salvar";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Cancelar";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtIPServer);
            this.Menu = this.mainMenu1;
            this.Name = "Configurar";
            this.Text = "Configurar";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtIPServer;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        #endregion
    }
}
