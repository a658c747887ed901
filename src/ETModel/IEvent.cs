namespace ETModel
{
	/// <summary>
	/// An event registered with EventSystem.RegisterEvent and reached by EventSystem.Run.
	/// </summary>
	public interface IEvent
	{
		void Handle(object[] args);
	}
}
