// Part of the stand-in for Visual Studio (see DevEnv.cs): stands in for a COM object of the host.
// Calls to any interface it is cast to arrive here by member name and go to one handler, so only
// the members that the add-in calls need to be answered.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace DevEnv
{
    public class ComStandIn : RealProxy, IRemotingTypeInfo
    {
        // Gets the member name and the arguments (out and ref ones may be set) and returns the result.
        private readonly Func<string, object[], object> _handler;

        private ComStandIn(Func<string, object[], object> handler)
            : base(typeof(MarshalByRefObject))
        {
            _handler = handler;
        }

        public static T Create<T>(Func<string, object[], object> handler)
        {
            return (T)new ComStandIn(handler).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            try
            {
                object result = _handler(call.MethodName, args);
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }

        public static Exception NotAnswered(string member)
        {
            return new NotImplementedException("The Visual Studio stand-in does not answer " + member + ".");
        }
    }
}
