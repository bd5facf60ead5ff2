# Stand-in for Winlogbeat's install script: registers the winlogbeat service, stopped.
New-Service -Name winlogbeat -DisplayName Winlogbeat
