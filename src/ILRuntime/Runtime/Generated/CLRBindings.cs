namespace ILRuntime.Runtime.Generated
{
    class CLRBindings
    {
        /// <summary>
        /// Registers every generated binding of the model in the interpreter's domain.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            ETModel_FightComponent_Binding.Register(app);
            ETModel_EventSystem_Binding.Register(app);
            ETModel_EventProxy_Binding.Register(app);
            ETModel_ErrorCode_Binding.Register(app);
            ETModel_EventAttribute_Binding.Register(app);
        }
    }
}
