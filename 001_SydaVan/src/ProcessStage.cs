internal enum ProcessStage
{
	Step0,
	Step1,
	Step2,
	Step3,
	Step4,
	Step5,
	// The kinds of TypeReference (ExactTypeBinder.cs).
	Named,
	Array,
	Generic,
	ByRef,
	Pointer
}
