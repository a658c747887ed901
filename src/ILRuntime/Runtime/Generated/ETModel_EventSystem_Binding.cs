/*
 * Lets interpreted code call EventSystem.RegisterEvent(string, IEvent) on an EventSystem instance
 * through a direct handler. Register finds the method by its name and two parameter types.
 * RegisterEvent_0 then reads the arguments in reverse order, last parameter first, converting each
 * with CheckCLRTypes and freeing each slot after reading it. It then calls the method on the
 * instance and pushes nothing back, since the call returns no value.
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
    unsafe class ETModel_EventSystem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.EventSystem);
            args = new Type[]{typeof(System.String), typeof(ETModel.IEvent)};
            method = type.GetMethod("RegisterEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegisterEvent_0);
        }

        static StackObject* RegisterEvent_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Three slots are in use, with the instance at __esp - 3 beneath type and iEvent.
            // Returning __ret, which is that deepest slot, removes all three.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ETModel.IEvent @iEvent = (ETModel.IEvent)typeof(ETModel.IEvent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // For example, with the top at __esp, iEvent is at __esp - 1 and type at __esp - 2,
            // which is the declared order (type, iEvent) read backwards.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @type = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            ETModel.EventSystem instance_of_this_method = (ETModel.EventSystem)typeof(ETModel.EventSystem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.RegisterEvent(@type, @iEvent);

            return __ret;
        }



    }
}
