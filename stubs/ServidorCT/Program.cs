// Stand-in for the app server that the FTelnet talks to: answers GET /aeroctrl/gerais/CT.aspx
// by acao on the address given as its argument (e.g. http://localhost:8080/), and keeps each
// session by its cdConn: its user and the volumes read in it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace ServidorCT
{
    class Sessao
    {
        public string usuario;
        public HashSet<string> volumes = new HashSet<string>();
    }

    static class Program
    {
        // id_Opcao, cd_Opcao and the command that the option's id answers.
        static readonly string[,] opcoes = {
            { "1", "Volumes", "FRM:VOLUME" },
            { "2", "Volumes CTe", "FRM:AWB" },
            { "3", "Gerar ND CTe", "FRM:GERARNDCTE" },
            { "4", "Conferir cubagem", "FRM:CONFERECUBAGEM" },
        };
        static readonly Dictionary<string, Sessao> sessoes = new Dictionary<string, Sessao>();

        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("ServidorCT em " + args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string resposta = ctx.Request.Url.AbsolutePath == "/aeroctrl/gerais/CT.aspx"
                    ? responder(ctx.Request.QueryString["acao"], ctx.Request.QueryString["cdConn"] ?? "", ctx.Request.QueryString["cmdIn"] ?? "")
                    : "NOK Pagina desconhecida";
                byte[] corpo = Encoding.UTF8.GetBytes(resposta);
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.OutputStream.Write(corpo, 0, corpo.Length);
                ctx.Response.Close();
            }
        }

        static string responder(string acao, string cdConn, string cmdIn)
        {
            if (acao == "novaConexao")
            {
                sessoes[cdConn] = new Sessao();
                return "OK";
            }
            Sessao sessao;
            if (!sessoes.TryGetValue(cdConn, out sessao))
                return "NOK Sessao nao iniciada";
            if (acao == "getConexaoMenu")
            {
                StringBuilder menu = new StringBuilder("<retorno>");
                for (int i = 0; i < opcoes.GetLength(0); i++)
                    menu.Append("<ConexaoMenu><cd_Conexao>" + cdConn + "</cd_Conexao><id_Opcao>" + opcoes[i, 0]
                        + "</id_Opcao><cd_Opcao>" + opcoes[i, 1] + "</cd_Opcao><cmd_Opcao></cmd_Opcao><cmd_inf>"
                        + sessao.usuario + "</cmd_inf></ConexaoMenu>");
                return menu.Append("</retorno>").ToString();
            }
            if (acao != "analisaAcao")
                return "NOK Acao desconhecida";
            if (cmdIn == "")
                return "NOK Leitura vazia";
            if (sessao.usuario == null)
            {
                sessao.usuario = cmdIn;
                return "<cmdOut></cmdOut><cmdInf>" + cmdIn + "</cmdInf>";
            }
            for (int i = 0; i < opcoes.GetLength(0); i++)
                if (opcoes[i, 0] == cmdIn)
                    return "<cmdOut>" + opcoes[i, 2] + "</cmdOut>";
            if (!sessao.volumes.Add(cmdIn))
                return "<cmdOut>Volume " + cmdIn + " ja registrado</cmdOut><cmdColor>RED</cmdColor>";
            return "<cmdOut>Volume " + cmdIn + " registrado</cmdOut><cmdPrint>Etiqueta do volume " + cmdIn + "</cmdPrint>";
        }
    }
}
