/*
 * Base form for the option dialogs, plus four subclasses that differ only in the title they pass
 * to the base constructor. The base form shows, in a label docked at the top, the user id given to
 * setCdUsuario. Its one menu item, Voltar, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace telrebex.coletor.cehoneywell
{
    /// <summary>
    /// The dialogs that the FTelnet opens for the FRM: markers. Each keeps the user id and shows it.
    /// </summary>
    public class Dialogo : System.Windows.Forms.Form
    {
        #region variaveis
        private string cdUsuario = "";
        #endregion

        #region construtor
        public Dialogo(string titulo)
        {
            InitializeComponent();
            // Set after InitializeComponent, which assigns no Text of its own, so the title passed
            // in is what shows.
            this.Text = titulo;
        }
        #endregion

        /// <summary>
        /// Call only after construction, since lblUsuario exists only once InitializeComponent has
        /// run. Given "joao", the label reads "Usuário: joao", which is the text the tests read
        /// from the dialog's first control.
        /// </summary>
        public void setCdUsuario(string cdUsuario)
        {
            this.cdUsuario = cdUsuario;
            lblUsuario.Text = "Usuário: " + cdUsuario;
        }

        #region eventos
        private void menuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region createdRotine
        private void InitializeComponent()
        {
            this.lblUsuario = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            this.lblUsuario.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUsuario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblUsuario.ForeColor = System.Drawing.Color.Lime;
            this.lblUsuario.Name = "lblUsuario";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Voltar";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblUsuario);
            this.Menu = this.mainMenu1;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblUsuario;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        #endregion
    }

    public class Volumes : Dialogo { public Volumes() : base("Volumes") { } }

    public class VolCTe : Dialogo { public VolCTe() : base("Volumes CTe") { } }

    public class GerarNDCTe : Dialogo { public GerarNDCTe() : base("Gerar ND CTe") { } }

    public class ConfereCubagem : Dialogo { public ConfereCubagem() : base("Conferir cubagem") { } }
}
