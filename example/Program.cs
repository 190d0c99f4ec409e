// Starts the game: opens the scene of the scripts named on the command line, then runs one
// command a line from standard input (see README.md) and prints what changed in the scene.
using System;

var cena = new Scene();
Executar("load " + string.Join(" ", args));
string linha;
while ((linha = Console.ReadLine()) != null)
    Executar(linha);

void Executar(string comando)
{
    cena.Command(comando);
    foreach (var l in cena.Log)
        Console.WriteLine(l);
    cena.Log.Clear();
}
