using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;

namespace Antheia.Tests
{
  /// <summary>
  /// Mono's WebBrowser has no engine here and keeps no address. This stands between the browser
  /// and its engine, passes every call on, and records the address it is sent to.
  /// </summary>
  class BrowserRecorder : RealProxy
  {
    readonly object engine;
    readonly BrowserRecorder owner;
    public string Url;

    BrowserRecorder(Type type, object engine, BrowserRecorder owner) : base(type)
    {
      this.engine = engine;
      this.owner = owner ?? this;
    }

    public static BrowserRecorder Install(WebBrowser browser)
    {
      FieldInfo host = typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance);
      var recorder = new BrowserRecorder(host.FieldType, host.GetValue(browser), null);
      host.SetValue(browser, recorder.GetTransparentProxy());
      return recorder;
    }

    public override IMessage Invoke(IMessage message)
    {
      var call = (IMethodCallMessage)message;
      var method = (MethodInfo)call.MethodBase;
      object result = null;
      if (call.MethodName == "Go")
        owner.Url = (string)call.Args[0];
      else
        result = method.Invoke(engine, call.Args);
      if (call.MethodName == "get_Navigation")
        result = new BrowserRecorder(method.ReturnType, result, owner).GetTransparentProxy();
      return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
    }
  }
}
