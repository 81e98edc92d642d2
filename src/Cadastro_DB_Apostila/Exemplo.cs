#:project Cadastro_DB.Libs
using (var bd = new Cadastro_DB.Libs.ServicosBD())
{
    foreach (string comando in args)
    {
        Console.WriteLine(bd.getValue(comando));
    }
}
