set -e
dotnet run example.cs -- 'web\ann' | grep -Fqx 'ran as web\ann'
dotnet run example.cs -- '' | grep -Fqx 'ran as default\Anonymous'
