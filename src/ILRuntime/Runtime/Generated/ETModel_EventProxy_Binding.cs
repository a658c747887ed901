/*
 * Lets interpreted code construct an ETModel.EventProxy through a direct handler. Register looks
 * up the public constructor that takes an Action<List<object>> and registers Ctor_0. That handler
 * reads the delegate from the top stack slot, frees the slot, calls the constructor, and pushes
 * the new proxy where the argument was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ETModel_EventProxy_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.EventProxy);
            args = new Type[]{typeof(Action<System.Collections.Generic.List<System.Object>>)};
            // GetConstructor picks the overload by the same flags and argument list, so no name is
            // needed.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// A new object has no instance slot, so the delegate is the only entry. __ret is therefore
        /// the argument slot, and the proxy replaces it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Action<System.Collections.Generic.List<System.Object>> @reflectType = (Action<System.Collections.Generic.List<System.Object>>)typeof(Action<System.Collections.Generic.List<System.Object>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new ETModel.EventProxy(@reflectType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
