/*
 * Prints the single value from the query given as the first command-line argument.
 */
#:project Cadastro_DB.Libs
using (var bd = new Cadastro_DB.Libs.ServicosBD())
{
    Console.WriteLine(bd.getValue(args[0]));
}
