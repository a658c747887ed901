/*
 * Routes interpreted calls to the static ErrorCode.IsRpcNeedThrowException(int) to a direct
 * handler instead of a reflective invoke. Register finds the method by its name and single Int32
 * parameter and registers IsRpcNeedThrowException_0. That handler reads the int from the top stack
 * slot, calls the method, and writes the bool back as an integer.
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
    unsafe class ETModel_ErrorCode_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ETModel.ErrorCode);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsRpcNeedThrowException", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsRpcNeedThrowException_0);
        }

        /// <summary>
        /// The static method has no instance, so its one argument slot is reused for the result.
        /// For example, a true result leaves Integer 1 at __esp - 1, and the returned top is __esp
        /// again.
        /// </summary>
        static StackObject* IsRpcNeedThrowException_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @val = ptr_of_this_method->Value;


            var result_of_this_method = ETModel.ErrorCode.IsRpcNeedThrowException(@val);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



    }
}
