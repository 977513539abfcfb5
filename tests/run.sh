# Runs the exe under Mono on a fresh registry folder a case.
cd "$(dirname "$0")/.." && gcc -shared -fPIC -o stubs/win7.so stubs/win7.c &&
dotnet build src/SetPreferredFilter -v q -o bin >/dev/null || exit 1
K=LocalMachine/software/microsoft/directshow/preferred W=${K/microsoft/wow6432node/microsoft}
S=$PWD/stubs/win7.so p=0 f=0
run() { # $1: LD_PRELOAD, $2: folders to make, $3: case, $4: check
  R=$(mktemp -d); for d in $2; do mkdir -p $R/$d; done
  out=$(MONO_REGISTRY_PATH=$R LD_PRELOAD=$1 mono bin/SetPreferredFilter.exe 2>/dev/null)
  if eval "$4"; then ((p++)); else ((f++)); echo "FAIL: $3"; fi
}
run $S $K job 'grep -q 04FE9017 $R/$K/values.xml'
run $S "$K $W" wow6432node 'grep -q 04FE9017 $R/$W/values.xml && [ ! -e $R/$K/values.xml ]'
run '' $K 'not Windows 7' '[ ! -e $R/$K/values.xml ]'
run $S $K/values.xml error '[[ $out == *UnauthorizedAccessException* ]]'
echo "$p passed, $f failed"; ((f == 0))
