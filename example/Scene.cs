// The engine's part: a scene of the game's scripts, each on its own GameObject, with their
// inspector fields filled; it calls Awake, Start and Update and sends the button events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Script names from a scene are looked up only in the assembly that holds MonoBehaviour, so a
    /// game script is found only if it is compiled into that same assembly.
    /// </summary>
    static readonly Assembly jogo = typeof(MonoBehaviour).Assembly;
    /// <summary>
    /// NonPublic is included so that private Awake, Start and Update methods are found, along with
    /// private fields marked [SerializeField].
    /// </summary>
    const BindingFlags instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Scripts are kept in load order, and each frame's Update and each event reach them in that
    /// order.
    /// </summary>
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    // Every object shown: each script and the objects in its inspector fields.
    readonly List<(MonoBehaviour dono, string nome, UnityEngine.Object obj)> objetos =
        new List<(MonoBehaviour, string, UnityEngine.Object)>();
    /// <summary>
    /// Holds the state snapshot taken at the start of each command; Load also adds the keys of new
    /// objects to it.
    /// </summary>
    Dictionary<string, string> antes = new Dictionary<string, string>();

    /// <summary>What the last commands printed: changes, messages and errors.</summary>
    public readonly List<string> Log = new List<string>();

    /// <summary>Exceptions thrown by the scripts.</summary>
    public readonly List<Exception> Errors = new List<Exception>();

    /// <summary>A new run of the game: saved prefs and the scripts' statics start empty.</summary>
    public Scene()
    {
        // PlayerPrefs and SceneManager.pendingScene are static, so a previous Scene in the same
        // process would otherwise leave its values behind.
        PlayerPrefs.DeleteAll();
        SceneManager.pendingScene = null;
        // Every static field of every MonoBehaviour type is reset to null, unless it is readonly
        // or const.
        foreach (var tipo in jogo.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t)))
            foreach (var campo in tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!campo.IsInitOnly && !campo.IsLiteral)
                    campo.SetValue(null, null);
    }

    /// <summary>The object of a script ("resp1") or of one of its fields ("resp1.SetaOK").</summary>
    public T Get<T>(string nome) where T : UnityEngine.Object =>
        (T)objetos.Last(o => o.nome == nome).obj;

    /// <summary>
    /// Runs one input line: "type", "frame", "load" or an event name, with everything after the
    /// first space as its argument. It then loads any scene a script asked for and logs each state
    /// entry that is new or changed since the line began.
    /// </summary>
    public void Command(string linha)
    {
        antes = Estado();
        // With a count of 2, only the first space splits the line: "type hello world" gives "type"
        // and "hello world".
        var partes = linha.Split(' ', 2);
        var arg = partes.Length > 1 ? partes[1] : null;
        switch (partes[0])
        {
            // An empty line runs nothing, but it still loads a pending scene and logs changes.
            case "":
                break;
            case "type":
                // The same text goes into every InputField of every script; with no argument the
                // fields are emptied.
                foreach (var campo in objetos.Select(o => o.obj).OfType<InputField>())
                    campo.text = arg ?? "";
                break;
            case "frame":
                // A bare "frame" lasts 1/60 s, and "frame 0.5" lasts half a second. The invariant
                // culture makes "0.5" parse in any locale; on failure no Update runs.
                var segundos = 1f / 60;
                if (arg != null && !float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos))
                {
                    Log.Add("frame takes seconds, such as 0.5");
                    break;
                }
                Time.deltaTime = segundos;
                // Scripts destroyed during this loop still get their Update, because removal waits
                // for Destruir after the whole frame.
                foreach (var script in scripts.ToList())
                    Chamar(script, "Update");
                Destruir();
                break;
            case "load":
                // A bare "load" gives an empty scene that holds only the objects kept on load.
                Load(arg ?? "");
                break;
            default:
                // Any other first word is sent as a button event to each script that declares a
                // public method of that name.
                Enviar(partes[0], arg);
                break;
        }
        // SceneManager.LoadScene only records the name, so a scene asked for during this command
        // is loaded here, after the command itself has finished.
        if (SceneManager.pendingScene != null)
            Load(SceneManager.pendingScene);
        // A removed key is never logged. The label is the key before '|', so "resp1.SetaOK|active"
        // changing to "shown" logs "resp1.SetaOK: shown".
        foreach (var par in Estado())
            if (!antes.TryGetValue(par.Key, out var valor) || valor != par.Value)
                Log.Add(par.Key.Split('|')[0] + ": " + par.Value);
    }

    void Load(string cena)
    {
        // The pending scene is cleared before the new scripts run, so a LoadScene made in their
        // Awake or Start stays pending for the next check in Command.
        SceneManager.pendingScene = null;
        // Only scripts whose GameObject was marked by DontDestroyOnLoad survive, and the objects
        // of their fields survive with them.
        scripts.RemoveAll(s => !s.gameObject.keptOnLoad);
        objetos.RemoveAll(o => !o.dono.gameObject.keptOnLoad);
        Log.Add("scene: " + cena);
        var novos = new List<MonoBehaviour>();
        foreach (var nome in cena.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // Assembly.GetType needs the full, case-sensitive type name, so a script outside any
            // namespace is named by its bare class name.
            var tipo = jogo.GetType(nome);
            // An unknown name is logged and skipped; the other names in the scene still load.
            if (tipo == null || !typeof(MonoBehaviour).IsAssignableFrom(tipo))
            {
                Log.Add("no script named " + nome);
                continue;
            }
            var script = (MonoBehaviour)new GameObject(nome).AddComponent(tipo);
            objetos.Add((script, nome, script));
            foreach (var campo in tipo.GetFields(instancia))
            {
                // Only the fields an inspector would show are filled: public fields and fields
                // marked [SerializeField].
                if (!campo.IsPublic && !campo.IsDefined(typeof(SerializeField)))
                    continue;
                var nomeCampo = nome + "." + campo.Name;
                // A GameObject field gets a bare GameObject, and a Component-typed field gets a
                // new GameObject carrying that component. Any other field type keeps whatever the
                // script's initializer gave it. Components made here are never added to scripts,
                // so they get no Awake, Start, Update or events.
                UnityEngine.Object novo = campo.FieldType == typeof(GameObject) ? new GameObject(nomeCampo)
                    : typeof(Component).IsAssignableFrom(campo.FieldType) ? new GameObject(nomeCampo).AddComponent(campo.FieldType)
                    : null;
                if (novo == null)
                    continue;
                campo.SetValue(script, novo);
                objetos.Add((script, nomeCampo, novo));
            }
            novos.Add(script);
        }
        // New objects are compared with their fresh state, so what Awake and Start change shows;
        // plain GameObjects always show whether they are shown or hidden.
        foreach (var par in Estado())
            antes.TryAdd(par.Key, par.Value);
        foreach (var o in objetos.Where(o => novos.Contains(o.dono) && o.obj is GameObject))
            antes.Remove(o.nome + "|active");
        // All new scripts get Awake before any of them gets Start, so each Start can rely on every
        // Awake in the scene having run.
        scripts.AddRange(novos);
        foreach (var script in novos)
            Chamar(script, "Awake");
        foreach (var script in novos)
            Chamar(script, "Start");
        // Runs after Start, so a new copy that destroys itself in Awake or Start is gone before
        // the command logs.
        Destruir();
    }

    // As a button event, to the public methods the scripts declare.
    const BindingFlags evento = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;

    /// <summary>
    /// The lookup is case-sensitive, and DeclaredOnly leaves out methods inherited from the stub
    /// base classes, such as GetComponent.
    /// </summary>
    void Enviar(string metodo, string arg)
    {
        var alvos = scripts.Select(s => (script: s, metodo: s.GetType().GetMethod(metodo, evento)))
            .Where(a => a.metodo != null).ToList();
        if (alvos.Count == 0)
            Log.Add("no script in the scene has " + metodo);
        foreach (var (script, info) in alvos)
        {
            var parametros = info.GetParameters();
            object[] args;
            try
            {
                // The one argument is converted to each parameter's type, so "GetInput 25" gives
                // an int 25 or the string "25". A method with no parameters ignores the argument,
                // and a missing argument converts to null.
                args = parametros.Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                // Conversion only runs once per parameter, so reaching this point means there is
                // at least one parameter.
                Log.Add(metodo + " takes " + parametros[0].ParameterType.Name + ": " + e.Message);
                continue;
            }
            Invocar(script, info, args);
        }
    }

    /// <summary>
    /// A script without the method gets a null MethodInfo, which Invocar skips.
    /// </summary>
    void Chamar(MonoBehaviour script, string metodo) =>
        Invocar(script, script.GetType().GetMethod(metodo, instancia));

    /// <summary>
    /// Only exceptions thrown inside the script's own method are caught. They are recorded, and the
    /// command goes on with the next script or step.
    /// </summary>
    void Invocar(MonoBehaviour script, MethodInfo metodo, params object[] args)
    {
        try
        {
            metodo?.Invoke(script, args);
        }
        catch (TargetInvocationException e)
        {
            // As Unity's console shows it: the exception, then where it was thrown.
            var erro = e.InnerException;
            Errors.Add(erro);
            Log.Add(erro.GetType().Name + ": " + erro.Message);
            // The stack trace can be null, and then the line holds only the indent.
            Log.Add("  " + erro.StackTrace?.Split('\n')[0].Trim());
        }
    }

    /// <summary>
    /// Only the script's GameObject is checked, so Destroy(gameObject) removes a script while
    /// Destroy on the component itself does not.
    /// </summary>
    void Destruir()
    {
        foreach (var script in scripts.Where(s => s.gameObject.destroyed).ToList())
        {
            scripts.Remove(script);
            // The script's field objects go with it, so Get and Estado no longer see them.
            objetos.RemoveAll(o => o.dono == script);
            Log.Add(script.name + ": destroyed");
        }
    }

    /// <summary>
    /// Keys are "name|kind": every object has an "|active" entry, and texts, input fields, buttons
    /// and dropdowns add one entry each.
    /// </summary>
    Dictionary<string, string> Estado()
    {
        var estado = new Dictionary<string, string>();
        foreach (var (_, nome, obj) in objetos)
        {
            var go = obj as GameObject ?? ((Component)obj).gameObject;
            estado[nome + "|active"] = go.activeSelf ? "shown" : "hidden";
            if (obj is Text texto)
                estado[nome + "|text"] = "\"" + texto.text + "\" " + Cor(texto.color);
            else if (obj is InputField campo)
                estado[nome + "|text"] = "\"" + campo.text + "\"";
            else if (obj is Button botao)
                estado[nome + "|button"] = botao.interactable ? "enabled" : "disabled";
            else if (obj is Dropdown lista)
                estado[nome + "|options"] = "options " + string.Join(", ", lista.options);
        }
        return estado;
    }

    /// <summary>
    /// Struct Equals compares each float exactly, so only the exact stub colours are named. Unity's
    /// default text colour prints as "RGBA(0.196, 0.196, 0.196, 1.000)".
    /// </summary>
    static string Cor(Color cor) =>
        cor.Equals(Color.yellow) ? "yellow" : cor.Equals(Color.white) ? "white" : cor.ToString();
}
