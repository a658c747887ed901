// Stand-in for the ILRuntime interpreter: keeps the generated bindings and calls them the way the interpreter would.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
	public unsafe class AppDomain
	{
		private readonly Dictionary<MethodBase, CLRRedirectionDelegate> redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
		private readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> getters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
		private readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> setters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
		private readonly Dictionary<FieldInfo, CLRFieldBindingDelegate[]> bindings = new Dictionary<FieldInfo, CLRFieldBindingDelegate[]>();

		public void RegisterCLRMethodRedirection(MethodBase method, CLRRedirectionDelegate func)
		{
			this.redirections[method] = func;
		}

		public void RegisterCLRFieldGetter(FieldInfo field, CLRFieldGetterDelegate getter)
		{
			this.getters[field] = getter;
		}

		public void RegisterCLRFieldSetter(FieldInfo field, CLRFieldSetterDelegate setter)
		{
			this.setters[field] = setter;
		}

		public void RegisterCLRFieldBinding(FieldInfo field, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
		{
			this.bindings[field] = new[] { copyToStack, assignFromStack };
		}

		/// <summary>
		/// Lays the instance (not for static methods or constructors) and the arguments on a stack,
		/// runs the registered redirection and reads its result back (null for void).
		/// </summary>
		public object Invoke(MethodBase method, object instance, params object[] args)
		{
			CLRRedirectionDelegate redirection = this.redirections[method];
			bool isNewObj = method is ConstructorInfo;
			int count = method.GetParameters().Length;
			List<object> mStack = new List<object>();
			StackObject* esp = stackalloc StackObject[count + 2];
			if (!isNewObj && !method.IsStatic)
			{
				esp = Lay(esp, mStack, instance);
			}
			for (int i = 0; i < count; i++)
			{
				esp = Lay(esp, mStack, args[i]);
			}
			esp = redirection(new ILIntepreter(this), esp, mStack, new CLRMethod(), isNewObj);
			Type type = isNewObj ? method.DeclaringType : ((MethodInfo)method).ReturnType;
			return type == typeof(void) ? null : type.CheckCLRTypes(StackObject.ToObject(esp - 1, this, mStack));
		}

		public object GetFieldValue(FieldInfo field, object instance)
		{
			return this.getters[field](ref instance);
		}

		public void SetFieldValue(FieldInfo field, object instance, object value)
		{
			this.setters[field](ref instance, value);
		}

		/// <summary>Runs the field's copy-to-stack binding and reads the slot it wrote.</summary>
		public object CopyFieldToStack(FieldInfo field, object instance)
		{
			CLRFieldBindingDelegate copy = this.bindings[field][0];
			List<object> mStack = new List<object>();
			StackObject* slot = stackalloc StackObject[1];
			copy(ref instance, new ILIntepreter(this), slot, mStack);
			return field.FieldType.CheckCLRTypes(StackObject.ToObject(slot, this, mStack));
		}

		/// <summary>Lays the value in a slot and runs the field's assign-from-stack binding.</summary>
		public void AssignFieldFromStack(FieldInfo field, object instance, object value)
		{
			CLRFieldBindingDelegate assign = this.bindings[field][1];
			List<object> mStack = new List<object>();
			StackObject* slot = stackalloc StackObject[1];
			Lay(slot, mStack, value);
			assign(ref instance, new ILIntepreter(this), slot, mStack);
		}

		private static StackObject* Lay(StackObject* esp, List<object> mStack, object value)
		{
			switch (value)
			{
				case int or bool or Enum:
					esp->ObjectType = ObjectTypes.Integer;
					esp->Value = Convert.ToInt32(value);
					return esp + 1;
				case float f:
					esp->ObjectType = ObjectTypes.Float;
					*(float*)&esp->Value = f;
					return esp + 1;
				default:
					return ILIntepreter.PushObject(esp, mStack, value);
			}
		}
	}
}
