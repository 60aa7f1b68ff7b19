/*
 * Holds one IronPython script engine, which both expression classes use to evaluate text. The
 * holder and its engine are each created on first access and reused afterwards.
 */
using IronPython.Hosting;
using Microsoft.Scripting.Hosting;

public class PythonSingleton
{
    private static PythonSingleton instance;
    private ScriptEngine engine;

    /// <summary>
    /// With a private constructor, Instance is the only way to obtain an object.
    /// </summary>
    private PythonSingleton()
    {
    }

    public ScriptEngine ScriptEngine
    {
        get
        {
            if (engine == null)
            {
                engine = Python.CreateEngine();
            }

            return engine;
        }
    }

    public static PythonSingleton Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PythonSingleton();
            }

            return instance;
        }
    }
}
