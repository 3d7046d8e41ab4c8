namespace F6Simulator { class Program { static void Main(string[] a){} } }
