internal enum ProbeState {
  None = 0,
  Trying,
  Ringing,
  Answered,
  Failed
}
