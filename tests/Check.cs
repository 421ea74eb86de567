// Aide des tests, partagée par les trois parties : chaque test repart d'un moteur vide, passe par les
// commandes de l'hôte et lit les lignes que le joueur verrait.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Check : IDisposable
{
    protected Check()
    {
        Engine.Reset();
        Engine.output = null;
    }

    // Aucun script ne doit avoir levé d'exception pendant le test.
    public void Dispose() => Assert.DoesNotContain(Engine.lines, line => line.Contains("] error in "));

    protected static void Do(string commands) => Engine.Read(new StringReader(commands));

    protected static int Count(string text) => Engine.lines.Count(line => line.EndsWith("] " + text));

    protected static bool Logged(string text) => Count(text) > 0;

    // La ligne paraît au temps réel donné (à une frame près), et pas avant.
    protected static void At(double time, string text)
    {
        Engine.Run((float)(time - 0.05 - Engine.realtime));
        Assert.False(Logged(text), text + " before " + time);
        Engine.Run(0.1f);
        Assert.True(Logged(text), text + " at " + time);
    }
}
