/*
 * Lets interpreted code read EventAttribute.Type through a direct handler registered for its
 * get_Type accessor. The handler takes the attribute instance from the top stack slot, frees that
 * slot, reads Type, and pushes the result back in the same position.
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
    unsafe class ETModel_EventAttribute_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.EventAttribute);
            args = new Type[]{};
            method = type.GetMethod("get_Type", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Type_0);
        }

        /// <summary>
        /// The instance is the only slot, so __ret is that same slot. The result is pushed into it
        /// after the instance has been read and freed.
        /// </summary>
        static StackObject* get_Type_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the object fetched from the slot to the CLR EventAttribute
            // type before the cast.
            ETModel.EventAttribute instance_of_this_method = (ETModel.EventAttribute)typeof(ETModel.EventAttribute).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.Type;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
