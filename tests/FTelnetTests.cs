/*
 * xUnit tests that drive the FTelnet form through reflection on its private members. Each test
 * runs against one of three setups: the ServidorCT process, an in-test server that always answers
 * an empty menu, or no server at all. Each test first calls Endereco, which picks a free local
 * port and writes that address to ipconfig.txt next to the assembly, where FTelnet is expected to
 * find it. Modais runs an action while a timer records and closes every modal form the action
 * opens, so message boxes and dialogs become a list of strings to assert on. Parallel runs are
 * disabled because the tests share ipconfig.txt, the port and the Windows Forms message loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using telrebex.coletor.intermec;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FTelnetTests : IDisposable
{
    /// <summary>
    /// Non-public instance members, used for FTelnet's private fields, the message box text and
    /// Control.OnKeyPress.
    /// </summary>
    const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// Folder of the assembly that holds FTelnet. CodeBase is a URI, so it is converted to a local
    /// path; ServidorCT.exe and ipconfig.txt are expected in this folder.
    /// </summary>
    static readonly string pasta = Path.GetDirectoryName(new Uri(typeof(FTelnet).Assembly.CodeBase).LocalPath);
    /// <summary>
    /// Set only by Endereco(true). xUnit builds a new instance for each test, so Dispose kills just
    /// this test's server.
    /// </summary>
    Process servidor;

    #region apoio
    // Points ipconfig.txt at a free local port and returns that address; with iniciar, the
    // stand-in server listens there.
    string Endereco(bool iniciar)
    {
        // Port 0 lets the system choose a free port. The listener is stopped at once so the server
        // can bind that port afterwards.
        TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
        livre.Start();
        string endereco = "http://localhost:" + ((IPEndPoint)livre.LocalEndpoint).Port;
        livre.Stop();
        if (iniciar)
        {
            // HttpListener prefixes must end in "/", so the slash is added for the server but left
            // out of the address that is returned and saved.
            servidor = Process.Start(new ProcessStartInfo("mono", Path.Combine(pasta, "ServidorCT.exe") + " " + endereco + "/")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The server prints its first line only after listener.Start, so waiting for that line
            // keeps FTelnet from connecting before anything listens.
            servidor.StandardOutput.ReadLine();
        }
        File.WriteAllText(Path.Combine(pasta, "ipconfig.txt"), endereco);
        return endereco;
    }

    public void Dispose()
    {
        // The process may already have exited, for example after ServidorParadoMostraSemInternet
        // kills it, so it is killed only if it is still running.
        if (servidor != null && !servidor.HasExited) servidor.Kill();
    }

    // Runs acao while a timer closes each modal form it opens; returns what each one showed.
    static List<string> Modais(Action acao)
    {
        List<string> vistos = new List<string>();
        List<Form> fechados = new List<Form>();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            // The tick runs on the UI thread. While the action blocks inside a modal loop, that
            // loop keeps pumping messages, so the timer still fires and can close the form that is
            // blocking.
            timer.Tick += delegate
            {
                // fechados stops a form that has just been closed but is still listed in OpenForms
                // from being recorded twice.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !fechados.Contains(f)).ToList())
                {
                    FieldInfo mensagem = f.GetType().GetField("msgbox_text", privado);
                    // A form with a private msgbox_text field counts as a message box, and its
                    // text is recorded. Any other form is recorded as its type name plus its first
                    // control's Text; for example, a Volumes dialog for joao gives "Volumes
                    // Usuário: joao".
                    vistos.Add(mensagem != null ? (string)mensagem.GetValue(f) : f.GetType().Name + " " + f.Controls[0].Text);
                    fechados.Add(f);
                    f.Close();
                }
            };
            timer.Start();
            acao();
        }
        return vistos;
    }

    static T Campo<T>(object o, string nome)
    {
        // If the field does not exist, GetField returns null and the GetValue call throws.
        return (T)o.GetType().GetField(nome, privado).GetValue(o);
    }

    static FTelnet Abrir()
    {
        FTelnet f = null;
        // The constructor runs inside Modais so that a message box it raises is closed rather than
        // hanging the test; what it showed is discarded.
        Modais(() => f = new FTelnet());
        return f;
    }

    // Types texto into the input box and presses Enter.
    static List<string> Enviar(FTelnet f, string texto)
    {
        TextBox txt = Campo<TextBox>(f, "txtLeitura");
        txt.Text = texto;
        // Calls the protected OnKeyPress directly with '\r', which acts as Enter without needing
        // focus or a keyboard. Returns whatever modals appeared while the key was handled.
        return Modais(() => typeof(Control).GetMethod("OnKeyPress", privado).Invoke(txt, new object[] { new KeyPressEventArgs('\r') }));
    }

    static TextBox Tela(FTelnet f)
    {
        // lstUI is the screen box whose whole Text the tests compare.
        return Campo<TextBox>(f, "lstUI");
    }
    #endregion

    #region sem servidor
    [Fact]
    public void SemServidorMostraSemInternet()
    {
        Endereco(false);
        FTelnet f = null;
        // Nothing listens on the port, so building the form must show exactly one message.
        Assert.Equal(new[] { "Sem internet" }, Modais(() => f = new FTelnet()));
    }

    [Fact]
    public void ConfigurarSalvarGuardaOEndereco()
    {
        string antigo = Endereco(false);
        FTelnet f = Abrir();
        // PerformClick returns with the Configurar form still open, so Single finds it among the
        // open forms.
        Campo<MenuItem>(f, "menuItem1").PerformClick();
        Configurar config = Application.OpenForms.OfType<Configurar>().Single();
        TextBox txt = Campo<TextBox>(config, "txtIPServer");
        Assert.Equal(antigo, txt.Text);
        // Nothing listens at the changed address, so Salvar's reconnect must show "Sem internet".
        // A fresh FTelnet reading back the new address shows the address was kept between
        // instances.
        string novo = antigo + "0";
        txt.Text = novo;
        Assert.Equal(new[] { "Sem internet" }, Modais(() => Campo<MenuItem>(config, "menuItem1").PerformClick()));
        Assert.True(config.IsDisposed);
        Assert.Equal(novo, Abrir().getIPServer());
    }

    [Fact]
    public void SairEncerraOPrograma()
    {
        Endereco(false);
        FTelnet f = Abrir();
        bool travou = false;
        using (System.Windows.Forms.Timer sair = new System.Windows.Forms.Timer { Interval = 100 })
        using (System.Windows.Forms.Timer limite = new System.Windows.Forms.Timer { Interval = 5000 })
        {
            // The first tick clicks menuItem2, Sair. If Sair does not end Application.Run, the 5 s
            // limit closes the form and sets travou, so the test fails instead of hanging.
            sair.Tick += delegate { sair.Stop(); Campo<MenuItem>(f, "menuItem2").PerformClick(); };
            limite.Tick += delegate { travou = true; f.Close(); };
            sair.Start();
            limite.Start();
            Application.Run(f);
        }
        Assert.False(travou);
    }
    #endregion

    #region sessao
    [Fact]
    public void SessaoAbrePedindoIdentificacao()
    {
        Endereco(true);
        FTelnet f = Abrir();
        // After connecting, the title carries a numeric session id.
        Assert.Matches(@"^ID da Sessão: \d+$", f.Text);
        Assert.Equal("TelreBex\r\n\r\nIdentifique-se:\r\n", Tela(f).Text);
        f.Show();
        // Focus is given to the screen box, but the test expects it to move to txtLeitura.
        // DoEvents processes the focus messages before the check.
        Tela(f).Focus();
        Application.DoEvents();
        Assert.True(Campo<TextBox>(f, "txtLeitura").Focused);
        f.Close();
    }

    [Fact]
    public void IdentificarMostraOMenu()
    {
        Endereco(true);
        FTelnet f = Abrir();
        // Identifying shows no modal. The expected screen lists options 1 to 3, then the user id,
        // then 0-Encerrar.
        Assert.Empty(Enviar(f, "joao"));
        Assert.Equal("TelreBex\r\n\r\n1-Volumes\r\n2-Volumes CTe\r\n3-Gerar ND CTe\r\njoao\r\n0-Encerrar\r\n", Tela(f).Text);
    }

    [Fact]
    public void MenuVazioMostraATelaSemOpcoes()
    {
        // A server that answers every request with an empty menu.
        HttpListener vazio = new HttpListener();
        vazio.Prefixes.Add(Endereco(false) + "/");
        vazio.Start();
        // A background thread so it cannot keep the test process alive. vazio.Close at the end
        // makes GetContext throw, and the empty catch ends the loop.
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = vazio.GetContext();
                    byte[] corpo = System.Text.Encoding.UTF8.GetBytes("<retorno></retorno>");
                    ctx.Response.OutputStream.Write(corpo, 0, corpo.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();
        FTelnet f = Abrir();
        Assert.Empty(Enviar(f, "joao"));
        // Even with no options, the screen keeps its fixed layout, with blank lines in place of
        // the menu.
        Assert.Equal("TelreBex\r\n\r\n\r\n\r\n\r\n\r\n0-Encerrar\r\n", Tela(f).Text);
        vazio.Close();
    }

    [Fact]
    public void LeituraRepetidaFicaVermelha()
    {
        Endereco(true);
        FTelnet f = Abrir();
        Enviar(f, "joao");
        Enviar(f, "ABC");
        // The reply line is prefixed with "\a" and followed by blank lines up to 0-Encerrar.
        Assert.Equal("TelreBex\r\n\r\n\aVolume ABC registrado\r\n\r\n\r\n\r\n0-Encerrar\r\n", Tela(f).Text);
        Enviar(f, "ABC");
        Assert.Contains("\aVolume ABC ja registrado\r\n", Tela(f).Text);
        // A repeated volume answers with cmdColor RED, which turns the screen red. The next normal
        // read must bring it back to Lime.
        Assert.Equal(Color.Red, Tela(f).ForeColor);
        Enviar(f, "XYZ");
        Assert.Equal(Color.Lime, Tela(f).ForeColor);
    }

    [Fact]
    public void LeituraVaziaMostraONOK()
    {
        Endereco(true);
        FTelnet f = Abrir();
        Enviar(f, "joao");
        string antes = Tela(f).Text;
        // An empty read reaches the user only as a message box, and the screen text stays as it
        // was.
        Assert.Equal(new[] { "NOK Leitura vazia" }, Enviar(f, ""));
        Assert.Equal(antes, Tela(f).Text);
    }

    [Fact]
    public void ZeroAbreNovaSessao()
    {
        Endereco(true);
        FTelnet f = Abrir();
        string titulo = f.Text;
        Enviar(f, "joao");
        Enviar(f, "0");
        // Sending "0" must give a new session id in the title and return to the identification
        // prompt.
        Assert.NotEqual(titulo, f.Text);
        Assert.Equal("TelreBex\r\n\r\nIdentifique-se:\r\n", Tela(f).Text);
    }

    [Fact]
    public void OpcoesAbremOsDialogosComOUsuario()
    {
        Endereco(true);
        FTelnet f = Abrir();
        Enviar(f, "joao");
        // Each option number must open one modal dialog whose type and label show the identified
        // user.
        Assert.Equal(new[] { "Volumes Usuário: joao" }, Enviar(f, "1"));
        Assert.Equal(new[] { "VolCTe Usuário: joao" }, Enviar(f, "2"));
        Assert.Equal(new[] { "GerarNDCTe Usuário: joao" }, Enviar(f, "3"));
        Assert.Equal(new[] { "ConfereCubagem Usuário: joao" }, Enviar(f, "4"));
    }

    [Fact]
    public void ServidorParadoMostraSemInternet()
    {
        Endereco(true);
        FTelnet f = Abrir();
        // WaitForExit makes sure the port is closed before the next read is sent.
        servidor.Kill();
        servidor.WaitForExit();
        Assert.Equal(new[] { "Sem internet" }, Enviar(f, "joao"));
    }
    #endregion

    #region impressao
    [Fact]
    public void PrimeiraLeituraImprimeAEtiqueta()
    {
        Endereco(true);
        FTelnet f = Abrir();
        Enviar(f, "joao");
        // New PDFs are looked for in $HOME/PDF. The files already there are remembered so that
        // only new ones are read.
        string pdfs = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF")).FullName;
        string[] antes = Directory.GetFiles(pdfs);
        Enviar(f, "ETQ42");
        string texto = "";
        // Polls at most 60 times every 500 ms, about 30 s, converting each new PDF to text with
        // pdftotext until the label text appears.
        for (int i = 0; i < 60 && !texto.Contains("Etiqueta do volume ETQ42"); i++)
        {
            Thread.Sleep(500);
            foreach (string pdf in Directory.GetFiles(pdfs).Except(antes))
                texto += Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -")
                    { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
        }
        Assert.Contains("Etiqueta do volume ETQ42", texto);
    }
    #endregion
}
