/*
 * Declares DoHandler, a callback type taking no arguments and returning nothing.
 */
using MyDBUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public delegate void DoHandler();
