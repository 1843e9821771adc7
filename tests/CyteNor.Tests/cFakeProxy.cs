using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace CyteNor.Tests
{
    /// <summary>
    /// Test double for an interface that the program's caller hands in: each call goes to the
    /// handler with the method name and its arguments.
    /// </summary>
    public class cFakeProxy<T> : RealProxy
    {
        private readonly Func<string, object[], object> _handler;

        private cFakeProxy(Func<string, object[], object> pHandler) : base(typeof(T))
        {
            _handler = pHandler;
        }

        public static T Create(Func<string, object[], object> pHandler)
        {
            return (T)new cFakeProxy<T>(pHandler).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage pMessage)
        {
            IMethodCallMessage call = (IMethodCallMessage)pMessage;
            return new ReturnMessage(_handler(call.MethodName, call.InArgs), null, 0, call.LogicalCallContext, call);
        }
    }
}
