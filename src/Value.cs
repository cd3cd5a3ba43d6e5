/*
 * Holds a value with notifications. SetValue raises OnChange only when the value differs and OnSet
 * every time, both before storing it. With a getter, each GetValue re-reads the value through
 * SetValue.
 */
using System;
public class Value<T>
{
	private T value;
	private Func<T> getter;

	public Value()
	{

	}

	public Value(T value)
	{
		this.value = value;
	}

	public Value(Func<T> getter)
	{
		this.getter = getter;
		this.value = getter();
	}

	public event Action<T> OnSet = _ => { };
	public event Action<T> OnChange = _ => { };

	public void SetValue(T value)
	{
		if (!object.Equals(this.value, value))
		{
			OnChange(value);
		}
		OnSet(value);

		this.value = value;
	}

	public T GetValue()
	{
		if (getter != null)
		{
			SetValue(getter());
		}
		return value;
	}
}
