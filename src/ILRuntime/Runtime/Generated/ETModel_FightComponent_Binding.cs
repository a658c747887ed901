/*
 * Lets interpreted scripts call four FightComponent members and read or write nine of its fields
 * through direct handlers instead of reflection. Register looks each member up by name and exact
 * signature and hands the matching static handler to the AppDomain, which runs it whenever a
 * script touches that member. Method handlers read their arguments from the interpreter stack,
 * topmost slot first, free the slots that go through ToObject, call the real member, and leave at
 * most one result slot. Field handlers come as boxed pairs working through object and stack pairs
 * working on one slot. Bools travel as Integer 1 or 0, ints travel directly in Value, floats are
 * stored inline as bits, and lists go through __mStack.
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
    unsafe partial class ETModel_FightComponent_Binding
    {
        /// <summary>
        /// Wires four FightComponent methods and nine public fields to direct handlers. Every field
        /// gets a boxed getter and setter, and also a copy/assign pair that reads and writes stack
        /// slots without boxing.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members FightComponent itself declares, so an
            // inherited member with the same name is not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(ETModel.FightComponent);

            // An empty array matches only a parameterless overload. The property getter is found
            // by its accessor name, get_HeroUnitId.
            args = new Type[]{};
            method = type.GetMethod("get_HeroUnitId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_HeroUnitId_0);

            // GetMethod picks the overload by this array, so the types must match CreateUnit's
            // parameters exactly and in order.
            args = new Type[]{typeof(ETModel.UnitType), typeof(System.Int32), typeof(System.Single)};
            method = type.GetMethod("CreateUnit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CreateUnit_1);

            args = new Type[]{};
            method = type.GetMethod("RemoveEnemy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveEnemy_2);

            // The setter is found by its accessor name and single Int32 parameter. Its handler is
            // set_HeroUnitId_3.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_HeroUnitId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_HeroUnitId_3);

            // isGameOver and Pause are bools, so their stack handlers encode them as Integer slots
            // holding 1 or 0.
            field = type.GetField("isGameOver", flag);
            app.RegisterCLRFieldGetter(field, get_isGameOver_0);
            app.RegisterCLRFieldSetter(field, set_isGameOver_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_isGameOver_0, AssignFromStack_isGameOver_0);
            field = type.GetField("Pause", flag);
            app.RegisterCLRFieldGetter(field, get_Pause_1);
            app.RegisterCLRFieldSetter(field, set_Pause_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Pause_1, AssignFromStack_Pause_1);
            // BaseHealth, Golds, Integral and Intensity are ints, carried directly in an Integer
            // slot's Value with no conversion.
            field = type.GetField("BaseHealth", flag);
            app.RegisterCLRFieldGetter(field, get_BaseHealth_2);
            app.RegisterCLRFieldSetter(field, set_BaseHealth_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_BaseHealth_2, AssignFromStack_BaseHealth_2);
            // HeroUnit and EnemyUnit are list references, so their stack handlers go through the
            // managed object list __mStack instead of the slot's Value.
            field = type.GetField("HeroUnit", flag);
            app.RegisterCLRFieldGetter(field, get_HeroUnit_3);
            app.RegisterCLRFieldSetter(field, set_HeroUnit_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeroUnit_3, AssignFromStack_HeroUnit_3);
            field = type.GetField("Golds", flag);
            app.RegisterCLRFieldGetter(field, get_Golds_4);
            app.RegisterCLRFieldSetter(field, set_Golds_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Golds_4, AssignFromStack_Golds_4);
            // timer's copy/assign pair carries the float inline in a Float slot, unboxed.
            field = type.GetField("timer", flag);
            app.RegisterCLRFieldGetter(field, get_timer_5);
            app.RegisterCLRFieldSetter(field, set_timer_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_timer_5, AssignFromStack_timer_5);
            field = type.GetField("EnemyUnit", flag);
            app.RegisterCLRFieldGetter(field, get_EnemyUnit_6);
            app.RegisterCLRFieldSetter(field, set_EnemyUnit_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_EnemyUnit_6, AssignFromStack_EnemyUnit_6);
            field = type.GetField("Integral", flag);
            app.RegisterCLRFieldGetter(field, get_Integral_7);
            app.RegisterCLRFieldSetter(field, set_Integral_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Integral_7, AssignFromStack_Integral_7);
            field = type.GetField("Intensity", flag);
            app.RegisterCLRFieldGetter(field, get_Intensity_8);
            app.RegisterCLRFieldSetter(field, set_Intensity_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Intensity_8, AssignFromStack_Intensity_8);
        }

        /// <summary>
        /// Handles a script read of HeroUnitId. The instance is the only stack entry, so its slot
        /// is reused for the int result, and the returned pointer sits one past it.
        /// </summary>
        static StackObject* get_HeroUnitId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance is read and converted to the CLR FightComponent before its slot is
            // freed. Only after that is the slot overwritten with the result.
            ETModel.FightComponent instance_of_this_method = (ETModel.FightComponent)typeof(ETModel.FightComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // The value is read through the property, so any logic in its getter runs here.
            var result_of_this_method = instance_of_this_method.HeroUnitId;

            // For example, a HeroUnitId of 7 leaves the former instance slot as Integer 7, and the
            // caller's stack top becomes __esp again.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Handles a script call to CreateUnit(unitType, id, Xpos). Arguments are read from the top
        /// down, so the last parameter, Xpos, is at __esp - 1 and the instance lies deepest, at
        /// __esp - 4.
        /// </summary>
        static StackObject* CreateUnit_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The instance and three arguments take four slots; the void return pops them all.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            // __esp stays fixed throughout; ptr_of_this_method is simply reassigned to each
            // argument's offset in turn.
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The float sits inline in its slot's Value bits.
            System.Single @Xpos = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // id is read straight from Value, and no Free follows. Only the enum and instance
            // slots, which go through ToObject, are freed here.
            System.Int32 @id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The enum travels as an int; CheckCLRTypes turns it back into a UnitType.
            ETModel.UnitType @unitType = (ETModel.UnitType)typeof(ETModel.UnitType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            ETModel.FightComponent instance_of_this_method = (ETModel.FightComponent)typeof(ETModel.FightComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.CreateUnit(@unitType, @id, @Xpos);

            // Returning __ret rather than __ret + 1 leaves no result, so the stack top drops back
            // to where the instance was.
            return __ret;
        }

        /// <summary>
        /// Handles the parameterless RemoveEnemy call. The instance is the only slot, and returning
        /// __ret, one below __esp, pops it without pushing anything.
        /// </summary>
        static StackObject* RemoveEnemy_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ETModel.FightComponent instance_of_this_method = (ETModel.FightComponent)typeof(ETModel.FightComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.RemoveEnemy();

            return __ret;
        }

        /// <summary>
        /// Handles a script assignment to HeroUnitId. The value sits on top at __esp - 1 with the
        /// instance below it at __esp - 2, and the void return pops both.
        /// </summary>
        static StackObject* set_HeroUnitId_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            ETModel.FightComponent instance_of_this_method = (ETModel.FightComponent)typeof(ETModel.FightComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.HeroUnitId = value;

            return __ret;
        }


        /// <summary>
        /// This boxed getter returns the bool boxed as object, for callers that go through object
        /// rather than stack slots.
        /// </summary>
        static object get_isGameOver_0(ref object o)
        {
            return ((ETModel.FightComponent)o).isGameOver;
        }
        /// <summary>
        /// This stack getter writes true as Integer 1 and false as 0 into __ret, then returns the
        /// next free slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_isGameOver_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).isGameOver;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast throws InvalidCastException if v is null or holds a boxed type other
        /// than Boolean.
        /// </summary>
        static void set_isGameOver_0(ref object o, object v)
        {
            ((ETModel.FightComponent)o).isGameOver = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_isGameOver_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true. A 0, or any other number such as 2, gives
            // false.
            System.Boolean @isGameOver = ptr_of_this_method->Value == 1;
            ((ETModel.FightComponent)o).isGameOver = isGameOver;
            // The slot pointer is returned unchanged, so any stack adjustment is left to the
            // caller.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pause's four handlers follow isGameOver's: a boxed bool for the object pair, and Integer
        /// 1 or 0 for the stack pair.
        /// </summary>
        static object get_Pause_1(ref object o)
        {
            return ((ETModel.FightComponent)o).Pause;
        }
        static unsafe StackObject* CopyToStack_Pause_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).Pause;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result ? 1 : 0;
            return __ret + 1;
        }
        static void set_Pause_1(ref object o, object v)
        {
            ((ETModel.FightComponent)o).Pause = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_Pause_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with isGameOver, only a Value of exactly 1 becomes true.
            System.Boolean @Pause = ptr_of_this_method->Value == 1;
            ((ETModel.FightComponent)o).Pause = Pause;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BaseHealth's int needs no conversion on the stack. For example, 250 is stored as an
        /// Integer slot whose Value is 250, and is read back the same way.
        /// </summary>
        static object get_BaseHealth_2(ref object o)
        {
            return ((ETModel.FightComponent)o).BaseHealth;
        }
        static unsafe StackObject* CopyToStack_BaseHealth_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).BaseHealth;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }
        /// <summary>
        /// (System.Int32)v unboxes only a boxed Int32. A boxed long or short in v throws
        /// InvalidCastException, even when the number would fit.
        /// </summary>
        static void set_BaseHealth_2(ref object o, object v)
        {
            ((ETModel.FightComponent)o).BaseHealth = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_BaseHealth_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BaseHealth = ptr_of_this_method->Value;
            ((ETModel.FightComponent)o).BaseHealth = BaseHealth;
            return ptr_of_this_method;
        }

        /// <summary>
        /// HeroUnit is a reference, so the boxed getter returns the same list object the field
        /// holds.
        /// </summary>
        static object get_HeroUnit_3(ref object o)
        {
            return ((ETModel.FightComponent)o).HeroUnit;
        }
        /// <summary>
        /// A list cannot be held in a slot's Value, so it is handed to PushObject along with
        /// __mStack. PushObject writes the slot at __ret and returns the next free one.
        /// </summary>
        static unsafe StackObject* CopyToStack_HeroUnit_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).HeroUnit;
            return ILIntepreter.PushObject(__ret, __mStack, result);
        }
        static void set_HeroUnit_3(ref object o, object v)
        {
            ((ETModel.FightComponent)o).HeroUnit = (System.Collections.Generic.List<ETModel.Unit>)v;
        }
        /// <summary>
        /// The slot's object is resolved through __mStack by ToObject and converted with
        /// CheckCLRTypes before the cast. The field is then replaced with that list.
        /// </summary>
        static unsafe StackObject* AssignFromStack_HeroUnit_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<ETModel.Unit> @HeroUnit = (System.Collections.Generic.List<ETModel.Unit>)typeof(System.Collections.Generic.List<ETModel.Unit>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((ETModel.FightComponent)o).HeroUnit = HeroUnit;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Golds uses the same direct int handling as BaseHealth, in both the boxed and the stack
        /// pairs.
        /// </summary>
        static object get_Golds_4(ref object o)
        {
            return ((ETModel.FightComponent)o).Golds;
        }
        static unsafe StackObject* CopyToStack_Golds_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).Golds;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }
        static void set_Golds_4(ref object o, object v)
        {
            ((ETModel.FightComponent)o).Golds = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_Golds_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Golds = ptr_of_this_method->Value;
            ((ETModel.FightComponent)o).Golds = Golds;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The boxed getter returns the float boxed as Single. set_timer_5 unboxes it back and
        /// accepts only a boxed Single.
        /// </summary>
        static object get_timer_5(ref object o)
        {
            return ((ETModel.FightComponent)o).timer;
        }
        static unsafe StackObject* CopyToStack_timer_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).timer;
            // The float's bits are written inline into the slot's Value.
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result;
            return __ret + 1;
        }
        static void set_timer_5(ref object o, object v)
        {
            ((ETModel.FightComponent)o).timer = (System.Single)v;
        }
        static unsafe StackObject* AssignFromStack_timer_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value bits are reinterpreted as a float, the inverse of
            // CopyToStack_timer_5. For example, bits written for 1.5f read back as 1.5f.
            System.Single @timer = *(float*)&ptr_of_this_method->Value;
            ((ETModel.FightComponent)o).timer = timer;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EnemyUnit's handlers take the same reference path as HeroUnit's, through __mStack rather
        /// than the slot's Value.
        /// </summary>
        static object get_EnemyUnit_6(ref object o)
        {
            return ((ETModel.FightComponent)o).EnemyUnit;
        }
        static unsafe StackObject* CopyToStack_EnemyUnit_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).EnemyUnit;
            return ILIntepreter.PushObject(__ret, __mStack, result);
        }
        static void set_EnemyUnit_6(ref object o, object v)
        {
            ((ETModel.FightComponent)o).EnemyUnit = (System.Collections.Generic.List<ETModel.Unit>)v;
        }
        static unsafe StackObject* AssignFromStack_EnemyUnit_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<ETModel.Unit> @EnemyUnit = (System.Collections.Generic.List<ETModel.Unit>)typeof(System.Collections.Generic.List<ETModel.Unit>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((ETModel.FightComponent)o).EnemyUnit = EnemyUnit;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Integral is an int handled like BaseHealth: the value is boxed for the object pair and
        /// stored directly in Value for the stack pair.
        /// </summary>
        static object get_Integral_7(ref object o)
        {
            return ((ETModel.FightComponent)o).Integral;
        }
        static unsafe StackObject* CopyToStack_Integral_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).Integral;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }
        static void set_Integral_7(ref object o, object v)
        {
            ((ETModel.FightComponent)o).Integral = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_Integral_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Integral = ptr_of_this_method->Value;
            ((ETModel.FightComponent)o).Integral = Integral;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Intensity is another int field, so its stack getter writes an Integer slot and returns
        /// the slot after it.
        /// </summary>
        static object get_Intensity_8(ref object o)
        {
            return ((ETModel.FightComponent)o).Intensity;
        }
        static unsafe StackObject* CopyToStack_Intensity_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result = ((ETModel.FightComponent)o).Intensity;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }
        static void set_Intensity_8(ref object o, object v)
        {
            ((ETModel.FightComponent)o).Intensity = (System.Int32)v;
        }
        /// <summary>
        /// Like every AssignFromStack handler in this class, this one returns ptr_of_this_method
        /// unchanged after assigning the field.
        /// </summary>
        static unsafe StackObject* AssignFromStack_Intensity_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Intensity = ptr_of_this_method->Value;
            ((ETModel.FightComponent)o).Intensity = Intensity;
            return ptr_of_this_method;
        }


    }
}
