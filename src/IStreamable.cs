/// <summary>
/// A node of a stream tree: each phase is started on it by its parent.
/// </summary>
public interface IStreamable
{
	bool isDisposed { get; }

	void StartResetStream();
	void StartStartStream();
	void StartUpdateStream();
	void StartFixedUpdateStream();
	void StartCloseStream();
}
